/*
 * Models one establishment: its FINESS identifiers, business name, status, unit flags, place
 * counts and the quarter being worked on, plus the folders that hold its files. Every folder path
 * derives from CheminEtablissement, which joins the shared working path in Etat.CheminTravail with
 * the geographic FINESS and the quarter. Input and output subfolder names come from the
 * RepertoireInput and RepertoireOutput app settings. Some getters create directories when read,
 * and RepSauvegarde goes through a persisted user setting.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.Outils.ParamRep.Properties;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    public class Etablissement
    {
        /// <summary>
        /// Display labels for the four statuses, listed in the same order as EnumStatut; this class
        /// does not convert between the two.
        /// </summary>
        public const String STATUT_PRIVE_COMMERCIAL     = "Privé commercial";
        public const String STATUT_PRIVE_NON_LUCRATIF   = "Privé non lucratif";
        public const String STATUT_PUBLIC_RATTACHE      = "Public rattaché à un ES";
        public const String STATUT_PUBLIC_NON_RATTACHE  = "Public non rattaché à un ES";

        #region Membres

        int _Id;
        String _finessG;
        String _finessJur;
        String _raisonSoc;
        EnumStatut _statut;
        int _optionTarif;
        /// <summary>
        /// The constructor leaves these flags null, so null means no value was ever set, as
        /// distinct from false.
        /// </summary>
        bool? _presencePUI;
        bool? _PASAEnActivite;
        bool? _UHREnActivite;
        bool? _uniteAlzheimer;
        bool? _UHR_PASA;
        bool? _alzheimer_PASA;
        bool? _autreUnite;
        /// <summary>
        /// Place counts start at -1, so a count of zero can be told apart from one never assigned.
        /// </summary>
        int _nbPlaceHP;
        int _nbPlaceHT;
        int _nbPlaceAJ;
        int _nbPlaceAideSoc;
        String _trimestre;        
        bool _etabCourant;
        string _repSauvegarde;

        #endregion

        #region Accesseurs

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public String FINESS_Geo
        {
            get { return _finessG; }
            set { _finessG = value; }
        }
        public String FINESS_Juridique
        {
            get { return _finessJur; }
            set { _finessJur = value; }
        }
        public String RaisonSociale
        {
            get { return _raisonSoc; }
            set { _raisonSoc = value; }
        }
        public EnumStatut Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }
        public int OptionTarif
        {
            get { return _optionTarif; }
            set { _optionTarif = value;}
        }

        public bool?  PresencePUI
        {
            get { return _presencePUI; }
            set { _presencePUI = value; }
        }
        public bool? PASAEnActivite
        {
            get { return _PASAEnActivite; }
            set { _PASAEnActivite = value; }
        }
        public bool? UHREnActivite
        {
            get { return _UHREnActivite; }
            set { _UHREnActivite = value; }
        }
        public bool? UniteAlzheimer
        {
            get { return _uniteAlzheimer; }
            set { _uniteAlzheimer = value; }
        }
        public bool? UHR_PASA
        {
            get { return _UHR_PASA; }
            set { _UHR_PASA = value; }
        }
        public bool? Alzheimer_PASA
        {
            get { return _alzheimer_PASA; }
            set { _alzheimer_PASA = value; }
        }
        public bool? AutreUnite
        {
            get { return _autreUnite; }
            set { _autreUnite = value; }
        }

        public int NbPlaceHP
        {
            get { return _nbPlaceHP; }
            set { _nbPlaceHP = value;}
        }
        public int NbPlaceHT
        {
            get { return _nbPlaceHT; }
            set { _nbPlaceHT = value; }
        }
        public int NbPlaceAJ
        {
            get { return _nbPlaceAJ; }
            set { _nbPlaceAJ = value; }
        }
        public int NbPlaceAideSoc
        {
            get { return _nbPlaceAideSoc; }
            set { _nbPlaceAideSoc = value; }
        }

        public String Trimestre
        {
            get { return _trimestre; }
            set { _trimestre = value; }
        }
        public String TrimestreAffichage
        {
            // Shows the quarter with every hyphen as a slash, so "1-2" becomes "1/2"; this throws
            // if Trimestre was set to null.
            get { return _trimestre.Replace("-", "/"); }
        }
        /// <summary>
        /// Numbering starts at 1, so PUBLIC_NON_RATTACHE is 4 and an unset Statut, which is 0,
        /// matches no member.
        /// </summary>
        public enum EnumStatut { PRIVE_COMMERCIAL = 1, PRIVE_NON_LUCRATIF, PUBLIC_RATTACHE, PUBLIC_NON_RATTACHE };

        public bool EtabCourant
        {
            get { return _etabCourant; }
            set { _etabCourant = value; }
        }
        public String CheminEtablissement
        {
            get
            {
                // Throws ECH0001 when no working path is set, so every path property that builds
                // on this one fails the same way before touching the disk.
                if (String.IsNullOrEmpty(Etat.CheminTravail))
                    throw new Exception("ECH0001");

                // The trailing backslash is written back into the shared Etat.CheminTravail, so
                // later readers also see the normalised path.
                if (!Etat.CheminTravail.EndsWith("\\"))
                    Etat.CheminTravail += "\\";
                // For example, with CheminTravail "D:\W", FINESS "123" and Trimestre "T1", this
                // returns "D:\W\123_T1\".
                return (Etat.CheminTravail + this._finessG + "_" + Trimestre + "\\");
            }
        }
        public String CheminFichiers
        {
            // Same path as RepFichierIn, but this getter never creates the folder.
            get { return CheminEtablissement + ConfigurationManager.AppSettings["RepertoireInput"]; }
        }
        public String RepExportFicSortie
        {
            get
            {
                String rep = CheminEtablissement + ConfigurationManager.AppSettings["RepertoireOutput"];
          
                // The output folder is created only once a geographic FINESS is set; with an empty
                // FINESS the path is returned without being created.
                if (!String.IsNullOrEmpty(this._finessG))
                {
                    if (!Directory.Exists(rep))
                        Directory.CreateDirectory(rep);
                }
            
                return rep;
            }
        }
        public String RepFichierIn
        {
            get
            {
                String rep = CheminEtablissement + ConfigurationManager.AppSettings["RepertoireInput"];
                // The input folder is created whenever it is missing, even when the FINESS is
                // empty.
                if (!Directory.Exists(rep))
                    Directory.CreateDirectory(rep);
                return rep;            
            }
        }
        public String RepSauvegarde
        {
            get
            {
                // Each read reloads the value from the settings, so the field only mirrors the
                // last value read or written.
                _repSauvegarde = Settings.Default.RepertoireSauvegarde;
                return _repSauvegarde;
            }
            set
            {
                Settings.Default.RepertoireSauvegarde = value;
                // Saving immediately keeps the chosen folder for later runs.
                Settings.Default.Save();
                _repSauvegarde = value;
            }
        }

        #endregion

        #region Constructeurs / Destructeurs

        /// <summary>
        /// The ids, tariff option and place counts default to -1, the strings to empty; Statut, the
        /// flags and EtabCourant keep their type defaults.
        /// </summary>
        public Etablissement()
        {
            _Id = -1;
            _finessG = "";
            _finessJur = "";
            _raisonSoc = "";
            _optionTarif = -1;
            _nbPlaceHP = -1;
            _nbPlaceHT = -1;
            _nbPlaceAJ = -1;
            _nbPlaceAideSoc = -1;
            _trimestre = "";
        }
        #endregion
    }
}
