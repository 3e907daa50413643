using System;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// Minutes entered for one patient activity by one personnel type. Counts are stored as text
    /// and are not parsed here.
    /// </summary>
    public class Minute
    {
        /// <summary>
        /// Id Minute
        /// </summary>
        private Int32 _Id;

        /// <summary>
        /// Numéro anonyme
        /// </summary>
        private Int32 numAnonyme;

        /// <summary>
        /// IIR
        /// </summary>
        private String iir;

        /// <summary>
        /// Type personnel
        /// </summary>
        private String typePersonnel;

        /// <summary>
        /// Activité déclarée
        /// </summary>
        private String typeActivite;

        /// <summary>
        /// Nombre de minutes saisies pour une activité du patient
        /// </summary>
        private String nbMinute;

        /// <summary>
        /// Nombre total de jour de présence du patient
        /// </summary>
        private String nbresident;

        public Int32 Id
        {
            get{return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// As an Int32, the anonymous number goes up to 2,147,483,647, at most 10 digits.
        /// </summary>
        public Int32 NumAnonyme
        {
            get { return numAnonyme; }
            set { numAnonyme = value; }
        }

        public String IIR 
        {
            get { return iir; }
            set { iir = value; }
        }

        public String TypePersonnel
        {
            get { return typePersonnel; }
            set { typePersonnel = value; }
        }

        public String TypeActivite
        {
            get { return typeActivite; }
            set { typeActivite = value; }
        }

        public String NbMinute
        {
            get { return nbMinute; }
            set { nbMinute = value; }
        }

        public String NbResident
        {
            get { return nbresident; }
            set { nbresident = value; }
        }
        
        /// <summary>
        /// Id starts at -1, not the default 0.
        /// </summary>
        public Minute()
        {
            _Id = -1;
        }

    }
}
