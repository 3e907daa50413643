/*
 * Application exception that carries a window title and a flag for showing the stack trace. Every
 * constructor writes the message and context to the fatal log, so creating an instance logs it
 * even if it is never thrown.
 */
using System;

namespace Quatevia.ENCC.RamseceBase.COMMON
{
    public class QuateviaException : Exception
    {
        public bool AfficherStackTrace;
        public string TitreFenetre;
        /// <summary>
        /// The context string becomes the window title, and the stack-trace flag defaults to true.
        /// </summary>
        public QuateviaException(string message, string Context) : base(message)
        {
            AfficherStackTrace = true;
            TitreFenetre = "";
            TitreFenetre = Context;
            LogManager.fatal("Message : " + message);
            LogManager.fatal("Contexte : " + Context);
        }

        public QuateviaException(string message, string Context, bool affichTrace) : base(message)
        {
            AfficherStackTrace = true;
            TitreFenetre = "";
            AfficherStackTrace = affichTrace;
            TitreFenetre = Context;
            LogManager.fatal("Message : " + message);
            LogManager.fatal("Contexte : " + Context);
        }

        public QuateviaException(Exception inner, string Context) : base(inner.Message, inner)
        {
            // A wrapped QuateviaException passes on its own flag; any other inner exception sets
            // the flag to true.
            AfficherStackTrace = !(inner is QuateviaException) || ((QuateviaException)inner).AfficherStackTrace;
            TitreFenetre = Context;
            LogManager.fatal("Message : " + inner.Message);
            LogManager.fatal("Contexte : " + Context);
        }
    }

    public class QuateviaInfoException : QuateviaException
    {
        /// <summary>
        /// Variant with an empty title by default; it still logs as fatal through the base
        /// constructor.
        /// </summary>
        public QuateviaInfoException(string message) : base(message, "") { }
        public QuateviaInfoException(string message, string titreFenetre) : base(message, titreFenetre)
        {
            TitreFenetre = titreFenetre;
        }
    }
}
