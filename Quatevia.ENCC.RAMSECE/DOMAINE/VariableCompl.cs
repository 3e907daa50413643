/*
 * Holds one resident's complementary variables as plain get/set properties over private fields,
 * with no validation or conversion. Id and NumAnonyme are ints; every other value is kept as a
 * string exactly as set. Numeric-looking data, such as a number of hospitalisations, therefore
 * stays text, and any parsing is left to the caller. Properties can be set in any order and are
 * independent of one another; the only value set up front is the Id, from the constructor.
 */
namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// Variable complémentaire pour un résident
    /// </summary>
    public class VariableCompl
    {
        // clé primaire
        private int _Id;
        // Numéro anonyme, pour aider la jointure entre les fichiers
        private int szNumANO;

        // identifie la donnée intéressante
        // IIR
        private string szIIR;
        // TYPAGE - type hébergement
        private string szTypeHeb;
        // FINALITE - type prise en charge 
        private string szTypePEC;
        // AUPECDPSL - Autre prise en charge
        private string szAutrePEC;
        // DUPECPSL - Durée de prise en charge à domicile
        private string szT2A;
        // NBHPSL - Nombre d'hospitalisations de plus 48 heures en 2013
        private string szHospitPlus48;
        // NBHPLPSL, 
        private string szHospitPrevue;
        // NSPO, 
        private string szRecoursKine;
        // NSPY, 
        private string szRecoursPsy;
        // NSER, 
        private string szRecoursErgo;
        // PSH-ALIMENT
        private string szAlimentSpec;

        // HAD-NBINF, 
        private string szHADTrim;
        // HAD-AR, 
        private string szHADRespiratoire;
        // HAD-NP, 
        private string szHADParentérale;
        // HAD-AI, 
        private string szHADIntra;
        // HAD-SP, 
        private string szHADPalliatifs;
        // HAD-CHMO, 
        private string szHADChimio;
        // HAD-NE, 
        private string szHADEntérale;
        // HAD-PECD, 
        private string szHADDouleur;
        // HAD-AUTRT, 
        private string szHADAutres;
        // HAD-PANSEM, 
        private string szHADPansements;
        // HAD-REEDO, 
        private string szHADOrtho;
        // HAD-REEDN, 
        private string szHADNeuro;
        // HAD-SNURG, 
        private string szHADNursing;
        // HAD-TRANSF, 
        private string szHADTransfu;
        // HAD-SA
        private string szHADAplasie;

        
        /// <summary>
        /// Id and NumAnonyme are the only int properties; setting either stores the value as given,
        /// with no check on sign or range.
        /// </summary>
        public int Id { get { return _Id; } set { _Id = value; } }
        public int NumAnonyme { get { return szNumANO; } set { szNumANO = value; } }
        /// <summary>
        /// IIR and the string properties below are stored as given: null, empty or untrimmed text
        /// passes through unchanged, and no property checks another for consistency.
        /// </summary>
        public string IIR { get { return szIIR; } set { szIIR = value; } }
        public string TypeHebergement { get { return szTypeHeb; } set { szTypeHeb = value; } }
        public string TypePriseEnCharge { get { return szTypePEC; } set { szTypePEC = value; } }
        public string AutrePriseEnCharge { get { return szAutrePEC; } set { szAutrePEC = value; } }
        public string T2AuLongCours { get { return szT2A; } set { szT2A = value; } }
        /// <summary>
        /// HospitPlus48 holds the count as text, so setting "2" reads back the string "2"; sums or
        /// comparisons need parsing by the caller, and a non-numeric entry is not rejected here.
        /// </summary>
        public string HospitPlus48 { get { return szHospitPlus48; } set { szHospitPlus48 = value; } }
        public string HospitPrevue { get { return szHospitPrevue; } set { szHospitPrevue = value; } }
        public string RecoursSeanceKine { get { return szRecoursKine; } set { szRecoursKine = value; } }
        public string RecoursSeancePsycho { get { return szRecoursPsy; } set { szRecoursPsy = value; } }
        public string RecoursSeanceErgo { get { return szRecoursErgo; } set { szRecoursErgo = value; } }
        public string AlimentationSpec { get { return szAlimentSpec; } set { szAlimentSpec = value; } }

        /// <summary>
        /// The fifteen HAD properties below each read and write one of the HAD fields declared
        /// above, one to one; setting one leaves the others unchanged, and nothing here ties them
        /// to HADTrim.
        /// </summary>
        public string HADTrim { get { return szHADTrim; } set { szHADTrim = value; } }
        public string HADAssistanceResp { get { return szHADRespiratoire; } set { szHADRespiratoire = value; } }
        public string HADNutritionParentérale { get { return szHADParentérale; } set { szHADParentérale = value; } }
        public string HADTraitIntra { get { return szHADIntra; } set { szHADIntra = value; } }
        public string HADSoinsPalliatifs { get { return szHADPalliatifs; } set { szHADPalliatifs = value; } }
        public string HADChimio { get { return szHADChimio; } set { szHADChimio = value; } }
        public string HADNutritionEntérale { get { return szHADEntérale; } set { szHADEntérale = value; } }
        public string HADPriseEnChargeDouleur { get { return szHADDouleur; } set { szHADDouleur = value; } }
        public string HADAutresTraitements { get { return szHADAutres; } set { szHADAutres = value; } }
        public string HADPansements { get { return szHADPansements; } set { szHADPansements = value; } }
        public string HADRééducOrtho { get { return szHADOrtho; } set { szHADOrtho = value; } }
        public string HADRééducNeuro { get { return szHADNeuro; } set { szHADNeuro = value; } }
        public string HADSoinsNursing { get { return szHADNursing; } set { szHADNursing = value; } }
        public string HADTransfusion { get { return szHADTransfu; } set { szHADTransfu = value; } }
        public string HADSurveillanceAplasie { get { return szHADAplasie; } set { szHADAplasie = value; } }

        // Constructeur par défaut
        public VariableCompl()
        {
            // Id starts at -1 rather than the int default 0; every other field keeps its default,
            // so each string property reads null and NumAnonyme reads 0 until set.
            _Id = -1;
        }
    }
}
