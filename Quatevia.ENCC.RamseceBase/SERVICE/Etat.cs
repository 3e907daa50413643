using System;
using System.Configuration;
using System.IO;
using Quatevia.ENCC.RamseceBase.DAL;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Etat de l'application : champ PMSI, année, répertoires, établissement en cours et bases SQLite
    /// </summary>
    public static class Etat
    {
        #region Délégués
        /// <summary>
        /// Hooks set from outside. This class only holds them and never raises them.
        /// </summary>
        public delegate void RoutineInitBase();
        public delegate void RoutineRechargeMenu();

        public static RoutineInitBase EventInit;
        public static RoutineRechargeMenu EventRechargeMenu;
        #endregion

        #region Membres
        /// <summary>
        /// The bases are built on demand and rebuilt whenever the file they should point to
        /// changes.
        /// </summary>
        static Etablissement _etabEnCours;
        static GestionBase _baseMain;
        static GestionBase _baseEtab;

        public static champPMSI ChampPMSI;
        public static int ANNEE_EN_COURS;
        public static string CheminTravail;
        public static string CheminSauvegarde;
        public static bool ConflitUtilisateur;
        public static bool ModifEnCours;

        /// <summary>
        /// Nom du fichier des bases SQLite (base principale et base de chaque établissement)
        /// </summary>
        public const string NOM_BD = "Ramsece.db";

        /// <summary>
        /// Champs d'une ligne du fichier des variables complémentaires, dans l'ordre du fichier
        /// </summary>
        public static readonly string[] CHAMPS_FICHIERVARIABLECOMPL = {
            "IIR", "TYPE_HEBERGEMENT", "TYPE_PRISE_CHARGE", "AUTRE_PRISE_EN_CHARGE", "T2AUXLONG_COURS",
            "HOSP_PLUS_DE_48H", "HOSPIT_PREVUE_NC", "RECOURS_SEANCE_KINE", "RECOURS_SEANCE_PSYCHO", "RECOURS_SEANCE_ERGO",
            "ALIMENTATON_SPEC", "HOSPITALISATION_A_DOMICILE", "ASSISTANCE_RESP", "NUTRITION_PARENTERALE", "TRAIT_INTRA_THECAUX",
            "SOINS_PALLIATIFS", "CHIMIO", "NUTRITION_ENTERALE", "PRISE_EN_CHARGE_DOULEUR", "AUTRES_TRAITEMENTS",
            "PANSEMENT_COMPLEXE", "REEDUCATION_ORTHO", "REEDUCATION_NEURO", "SOINS_NURSING", "TRANSFUSION",
            "SURVEILLANCE_APLASIE" };

        /// <summary>
        /// Préfixe de la clé MD5 de la première ligne du fichier des ETP réels
        /// </summary>
        public const string _CleMD5_EtpReele = "RECUETPR";

        #endregion

        #region Accesseurs
        /// <summary>
        /// Répertoire de travail par défaut
        /// </summary>
        public static string RepTravailDefaut
        {
            // With ANNEE_EN_COURS = 2016 this gives <LocalApplicationData>\Quatevia\RAMSECE 2016\,
            // so each year has its own directory. The path ends with a separator so that file
            // names can be appended directly.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Quatevia\\RAMSECE " + ANNEE_EN_COURS + "\\"; }
        }

        /// <summary>
        /// Etablissement en cours (un établissement vide tant qu'aucun n'est enregistré)
        /// </summary>
        public static Etablissement EtabEnCours
        {
            get
            {
                // Never returns null: an empty Etablissement is created on first read and again
                // after null is assigned.
                if (_etabEnCours == null)
                {
                    _etabEnCours = new Etablissement();
                }
                return _etabEnCours;
            }
            set { _etabEnCours = value; }
        }

        /// <summary>
        /// Base principale (établissements, paramètres) dans le répertoire de travail
        /// </summary>
        public static GestionBase BaseMain
        {
            get
            {
                // The path is recomputed on each read, so changing CheminTravail switches to
                // another file on the next access. CheminTravail must end with a separator because
                // the parts are simply concatenated.
                _baseMain = RecupererBase(_baseMain, CheminTravail + ConfigurationManager.AppSettings["quatevia.encc.fichier-controle"] + NOM_BD);
                return _baseMain;
            }
            set { _baseMain = value; }
        }

        /// <summary>
        /// Base de l'établissement en cours et de son trimestre
        /// </summary>
        public static GestionBase BaseEtab
        {
            get
            {
                // Changing the current establishment, or its CheminEtablissement, closes the
                // previous base and opens the new one on the next read.
                _baseEtab = RecupererBase(_baseEtab, EtabEnCours.CheminEtablissement + NOM_BD);
                return _baseEtab;
            }
            set { _baseEtab = value; }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Retourne la base si elle pointe sur le fichier demandé, sinon une base sur ce fichier
        /// </summary>
        private static GestionBase RecupererBase(GestionBase baseActuelle, string chemin)
        {
            // Backslashes become the platform separator, and FullName makes the path absolute so
            // that it can be compared with the connection string.
            FileInfo fichier = new FileInfo(chemin.Replace('\\', Path.DirectorySeparatorChar));
            // The base is reused only if its connection string starts with exactly "Data Source="
            // + the full path + ";". Any other spelling of the same file, such as a different
            // case, opens a new base.
            if (baseActuelle == null || baseActuelle._connexion == null || !baseActuelle._connexion.ConnectionString.StartsWith("Data Source=" + fichier.FullName + ";"))
            {
                if (baseActuelle != null)
                {
                    // The previous base is closed before being replaced, so only one connection
                    // per property stays open.
                    baseActuelle.FermetureBase();
                }
                baseActuelle = new GestionBase(fichier);
            }
            return baseActuelle;
        }
        #endregion
    }
}
