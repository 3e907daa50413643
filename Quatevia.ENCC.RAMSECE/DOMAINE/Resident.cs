using System;
using System.Globalization;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// Représente un résident RAMSECE
    /// </summary>
    public class Resident
    {
        // unité PEC
        public const string UNITE_0_NON = "Non";
        public const string UNITE_1_PASA = "PASA";
        public const string UNITE_2_UHR = "UHR";
        public const string UNITE_3_ALZHEIMER = "Unité de vie protégée Alzheimer";
        public const string UNITE_4_AUTRE = "Autre unité spécifique";
        // valeurs énumérées à mettre en correspondance avec la liste déroulante qui correspond au champ TYPAGE du fichier B2-1
        public enum enumUnitePEC { NON, PASA, UHR, UNITE_ALZHEIMER, AUTRE_US }

        // clé primaire
        private int _Id;
        // correspond au numéro de ligne dans l'onglet de saisie en mode résultats simples (sans export RA3)
        private int _numRA3;

        // Identifiants
        private string szIIR;
        private string szNumANO;
        private int nNumFiness;
        private string szNIR;

        // Etat civil
        private string _dateNaissance;
        private int _age;
        private string _sexe;

        /// <summary
        /// Stocker le type d'hébergement PEC pour pouvoir faire les vérifications de cohérence
        /// NB : en lecture seule (non stockée en base de données, on ne l'utilise que dans la vue résultats)
        /// </summary
        private string szTypeHebPEC;

        /// <summary
        /// Type d'unité de prise en charge
        /// </summary
        private enumUnitePEC _typeUnitePEC;

        /// <summary
        /// Si l'USR déclare le type "Autre unité spécifique", précise  spécifie le nom de l'autre unité 
        /// </summary
        
        private string szUSAutre;


        // Constructeur par défaut
        public Resident()
        {
            // -1 marks the key, the RA3 row and the age as not set. Age reads -1 as the signal to
            // compute.
            _Id = -1;
            _numRA3 = -1;
            _dateNaissance = "";
            _age = -1;
            _sexe = "";
        }
        public int Id { get { return _Id; } set { _Id = value; } }
        public int NumRA3 { get { return _numRA3; } set { _numRA3 = value; } }

        // numéro résident à afficher partout
        public string NumRA1_Affichage
        {
            get
            {
                // Pads to five digits: Id 42 gives "00042", and the default -1 gives "-00001".
                String s = _Id.ToString("00000");       // on formate des chaînes de 5 chiffres, avec truc au début
                // si le trimestre est influent (résultats RA3), on l'affiche
                if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours != null)
                {
                    s = Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.Trimestre + " / " + s;
                }
                return s;
            }
        }

        // numéro résident à afficher partout
        public string NumRA3_Affichage
        {
            get
            {
                // Same format as NumRA1_Affichage, but built from _numRA3 instead of the key.
                String s = _numRA3.ToString("00000");       // on formate des chaînes de 5 chiffres, avec truc au début
                // si le trimestre est influent (résultats RA3), on l'affiche
                if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours != null)
                {
                    s = Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.Trimestre+ " / "+ s;
                }
                return s;
            }
        }

        public string IIR { get { return szIIR; } set { szIIR = value; } }
        public string NumANO { get { return szNumANO; } set { szNumANO = value; } }
        public int NumFP { get { return nNumFiness; } set { nNumFiness = value; } }
        public string NIR { get { return szNIR; } set { szNIR = value; } }
        /// <summary>
        /// Géré comme une chaîne de caractères, avec le format : "yyyy-mm-dd" au premier jour du mois (pour les calculs d'âge)
        /// NB : doit être identique à l'âge du bilan, modifié avec un simple jeu sur le mois
        /// (en toute rigueur on ne devrait stocker que l'année...)
        /// </summary>
        public string DateNaissance
        {
            get { return _dateNaissance; }
            set
            {
                // Age is cached from this value, so the cache must be cleared whenever the date
                // changes.
                _age = -1;          // on RAZ l'âge, à recalculer
                _dateNaissance = value;
            }
        }
        public int Age
        {
            get
            {
                // lecture de la date de naissance
                if (_age == -1)
                {
                    DateTime dtDateNaiss;
                    if (DateTime.TryParseExact(_dateNaissance.Trim(), "yyyy-MM-dd", new CultureInfo("fr-FR"), DateTimeStyles.None, out dtDateNaiss))
                    {
                        _age = DateTime.Now.Year - dtDateNaiss.Year;
                        // Subtract one while this year's birthday is still ahead. For someone born
                        // in June and read in March, the plain year difference is one too high.
                        if (dtDateNaiss > DateTime.Now.AddYears(-_age))
                        {
                            _age--;
                        }
                    }
                }

                return _age;
            }
        }

        // date de naissance sous forme de chaine : dd/mm/yyyy en affichage
        public string DateNaissanceAffichage
        {
            get
            {
                DateTime dtDateNaiss = new DateTime();
                string szDate="";
                // Returns an empty string when the stored date is not in yyyy-MM-dd form.
                if (DateTime.TryParseExact(_dateNaissance, "yyyy-MM-dd", new CultureInfo("fr-FR"), DateTimeStyles.None, out dtDateNaiss))
                {
                   szDate = dtDateNaiss.ToString("dd/MM/yyyy");
                }

                return szDate;
            }
        }

        public string Sexe { get { return _sexe; } set { _sexe = value; } }
        public string SexeAffichage
        {
            get
            {
                // Only the exact codes "M" and "F" get a label. Anything else, including
                // lowercase, gives an empty string.
                if (_sexe == "M")
                {
                    return "Masculin";
                }
                else if (_sexe == "F")
                {
                    return "Féminin";
                }
                return "";
            }
        }
        public string TypeHebergement { get { return szTypeHebPEC; } set { szTypeHebPEC = value; } }

        /// <summary>
        /// Indique le type d'unité de prise en charge
        /// Méthode identique à type_hebergement
        /// </summary>
        public enumUnitePEC TypeUnitePEC { get { return _typeUnitePEC; } set { _typeUnitePEC = value; } }

        /// <summary>
        /// Affiche le type d'unité de prise en charge
        /// Comme c'est un enum, on ne peut pas récupérer le texte correspondant directement
        /// </summary>
        public string TypeUnitePECAffichage
        {
            get
            {
                // GetHashCode on an enum gives its underlying value, so this chain relies on the
                // declaration order of enumUnitePEC: NON is 0, PASA 1, UHR 2, UNITE_ALZHEIMER 3,
                // AUTRE_US 4. Reordering the enum changes every label. For example, UHR is 2 and
                // shows "UHR". A value cast outside 0 to 4 falls through to an empty string.
                if (_typeUnitePEC.GetHashCode() == 0)
                {
                    return Resident.UNITE_0_NON;
                }
                else if (_typeUnitePEC.GetHashCode() == 1)
                {
                    return Resident.UNITE_1_PASA;
                }
                else if (_typeUnitePEC.GetHashCode() == 2)
                {
                    return Resident.UNITE_2_UHR;
                }
                else if (_typeUnitePEC.GetHashCode() == 3)
                {
                    return Resident.UNITE_3_ALZHEIMER;
                }
                else if (_typeUnitePEC.GetHashCode() == 4)
                {
                    return Resident.UNITE_4_AUTRE;
                }
                return "";
            }
        }

        /// <summary>
        /// Le nom de l'autre unité spécifique, saisie libre, si les autres champs de type d'unité ne conviennent pas
        /// </summary>
        public string USAutre { get{ return szUSAutre; } set{ szUSAutre = value; } }
    }
}
