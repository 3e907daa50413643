using System;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.COMMON;

namespace Quatevia.Outils.Forms
{
    /// <summary>
    /// Formulaire de base : affichage et traitement des erreurs
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>
        /// Affiche l'erreur à l'utilisateur
        /// </summary>
        public void AfficherErreur(Exception ex)
        {
            // Only shows the error; TraiterErreur is the variant that also logs it.
            MontrerErreur(ex);
        }

        /// <summary>
        /// Journalise l'erreur puis l'affiche
        /// </summary>
        public void TraiterErreur(Exception ex)
        {
            // Logged before display, because MessageBox.Show blocks until the user closes it.
            LogManager.fatal(ex.ToString());
            MontrerErreur(ex);
        }

        /// <summary>
        /// Affiche une erreur : titre et message de la QuateviaException (sans pile pour une information),
        /// message et pile pour toute autre exception
        /// </summary>
        public static void MontrerErreur(Exception ex)
        {
            QuateviaException qex = ex as QuateviaException;
            // Falls back to "Erreur" for any other exception or when TitreFenetre is empty.
            string titre = (qex != null && !string.IsNullOrEmpty(qex.TitreFenetre)) ? qex.TitreFenetre : "Erreur";
            // Plain exceptions always get the stack trace and the Error icon; a null qex makes
            // both tests false.
            bool information = qex is QuateviaInfoException || (qex != null && !qex.AfficherStackTrace);
            string message = information ? ex.Message : ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;
            MessageBox.Show(message, titre, MessageBoxButtons.OK, information ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Bulle d'information affichée pendant un traitement
    /// </summary>
    public class SpeechBalloon : Form
    {
    }
}
