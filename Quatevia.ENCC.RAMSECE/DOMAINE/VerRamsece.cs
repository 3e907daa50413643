using System;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// Describes one collection run: its Ramsèce version, its period, and the version and
    /// generation date of each produced file.
    /// </summary>
    public class VerRamsece
    {
        /// <summary>
        /// Version de Ramsèce utilisée lors du recueil
        /// </summary>
        private Int32 _Id;

        /// <summary>
        /// Nombre de jour du recueil
        /// </summary>
        private Int32 nbJourRecueil;

        /// <summary>
        /// Date de début du recueil
        /// </summary>
        private DateTime dateDebRecueil;

        /// <summary>
        /// Date de fin du recueil
        /// </summary>
        private DateTime dateFinRecueil;

        /// <summary>
        /// Version du fichier des variables complémentaires
        /// </summary>
        private String verFicVarComp;

        /// <summary>
        /// Version du fichier des minutes
        /// </summary>
        private String verFicMin;

        /// <summary>
        /// Date de génération du fichier MIN
        /// </summary>
        private String dateFicMin;

        /// <summary>
        /// Version du fichier des ETPR
        /// </summary>
        private String verFicEtpReel;

        /// <summary>
        /// Date de génération du fichier ETPR
        /// </summary>
        private String dateFicEtpReel;

        /// <summary>
        /// Version du fichier des ETPC
        /// </summary>
        private String verFicEtpCal;

        /// <summary>
        /// Date de génération du fichier ETPC
        /// </summary>
        private String dateFicEtpCal;

        public Int32 Id
        {
            get {return _Id;}
            set {_Id = value;}
        }

        /// <summary>
        /// Stored apart from the two dates; nothing here derives it from them or checks that they
        /// agree.
        /// </summary>
        public Int32 NbJourRecueil
        {
            get { return nbJourRecueil; }
            set { nbJourRecueil = value; }
        }

        /// <summary>
        /// Left unset, DateDebRecueil and DateFinRecueil stay DateTime.MinValue, and nothing here
        /// keeps the end after the start.
        /// </summary>
        public DateTime DateDebRecueil
        {
            get { return dateDebRecueil; }
            set { dateDebRecueil = value; }
        }

        public DateTime DateFinRecueil
        {
            get { return dateFinRecueil; }
            set { dateFinRecueil = value; }
        }

        public String VerFicVarComp
        {
            get { return verFicVarComp; }
            set { verFicVarComp = value; }
        }

        public String VerFicMin
        {
            get { return verFicMin; }
            set { verFicMin = value; }
        }

        /// <summary>
        /// Generation dates are kept as text, unlike the collection dates, and their format is not
        /// checked.
        /// </summary>
        public String DateFicMin
        {
            get { return dateFicMin; }
            set { dateFicMin = value; }
        }

        public String VerFicEtpReel
        {
            get { return verFicEtpReel; }
            set { verFicEtpReel = value; }
        }

        public String DateFicEtpReel
        {
            get { return dateFicEtpReel; }
            set { dateFicEtpReel = value; }
        }

        public String VerFicEtpCal
        {
            get { return verFicEtpCal; }
            set { verFicEtpCal = value; }
        }

        public String DateFicEtpCal
        {
            get { return dateFicEtpCal; }
            set { dateFicEtpCal = value; }
        }
        
        /// <summary>
        /// Id starts at -1, not the default 0.
        /// </summary>
        public VerRamsece()
        {
            _Id = -1;
        }

    }
}
