/*
 * Splits one fixed-width text line into named string fields by character position, filling every
 * property in the constructor. Positions run back to back: 0–7, 8–15, 16–19, 20–36, 37–44, 45,
 * then 46–95 and an optional 96–99.
 */
using System;
using Quatevia.ENCC.RAMSECE.Properties;

namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    public class LIGNE_ANO
    {

        public const string CLE1 = "89FFF671";
        public const string FORMAT_ANO = "A002";

        /// <summary>
        /// The line must hold at least 96 characters, or Substring throws
        /// ArgumentOutOfRangeException; a null line throws NullReferenceException.
        /// </summary>
        public LIGNE_ANO(string ligne)
        {
            Sign1 = ligne.Substring(0, 8);
            Sign2 = ligne.Substring(8, 8);
            FormatAno = ligne.Substring(16, 4);
            NumAnonym = ligne.Substring(20, 17);
            DateNaiss = ligne.Substring(37, 8);
            Sexe = ligne.Substring(45, 1);
            // Takes characters 46 to 95 and trims the padding, so a blank field becomes an empty
            // string.
            IdentResid = ligne.Substring(46,50).Trim();

            // For a 96- to 99-character line this block is skipped and NumFP stays null, since
            // only 96 characters are guaranteed.
            if (ligne.Length >= 100)
            {
                NumFP = ligne.Substring(96, 4).Trim();
            }

        }

        public string Sign1
        {
            get { return sign1; }
            set { sign1 = value; }
        }

        public string Sign2
        {
            get { return sign2; }
            set { sign2 = value; }
        }

        public string FormatAno
        {
            get { return formatAno; }
            set { formatAno = value; }
        }

        public string NumAnonym
        {
            get { return numAnonym; }
            set { numAnonym = value; }
        }

        public string IdentResid
        {
            get { return identResid; }
            set { identResid = value; }
        }

        public string NumFP
        {
            get { return numFP; }
            set { numFP = value; }
        }

        public string DateNaiss
        {
            get { return dateNaiss; }
            set { dateNaiss = value; }
        }

        public string Sexe
        {
            get { return sexe; }
            set { sexe = value; }
        }

        private String sign1;

        private String sign2;

        private String formatAno;

        private String numAnonym;

        private String identResid;

        private String numFP;

        private string dateNaiss;

        private string sexe;

    }
}
