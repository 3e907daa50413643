/*
 * Holds the string constants of the supplementary variables: the codes of the care unit types, the
 * method contexts used in error reports, two persistence texts and the SQL parameter names of the
 * VARCOMPL table. It contains no logic.
 */
namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Codes des types de prise en charge (unités) du fichier des variables complémentaires
    /// </summary>
    public static class NomType
    {
        /// <summary>
        /// The member names do not spell out their values: DENOM_TYPE_UHPA holds "UVP" and
        /// DENOM_TYPE_UDPA holds "UVP-PASA", so look a code up by its value. The two -PASA codes
        /// extend "UVP" and "UHR".
        /// </summary>
        public const string DENOM_TYPE_UH = "UH";
        public const string DENOM_TYPE_UHPA = "UVP";
        public const string DENOM_TYPE_UDPA = "UVP-PASA";
        public const string DENOM_TYPE_UHR_PAS_A = "UHR";
        public const string DENOM_TYPE_URPA_PAS_A = "UHR-PASA";
    }

    /// <summary>
    /// Contextes des erreurs du service des variables complémentaires
    /// </summary>
    public static class Template
    {
        /// <summary>
        /// Each context has the form class.method of the supplementary variable service. This is
        /// the same shape as the text Trace.GenererTrace builds for RecueilETPCalc_Srv, minus the
        /// date it appends.
        /// </summary>
        public const string AFFICHER_MENU_ETAPE_SUIVANTE = "RecueilVariableCompl_Srv.GererEtapeApresControles";
        public const string ENREG_VARIABLECOMPL_ERROR = "RecueilVariableCompl_Srv.EnregistrerListe";
        public const string ERROR_SUPPR_VAR_COMPLEMENTAIRE = "RecueilVariableCompl_Srv.SupprimerVarCompl";
        public const string LIRE_FICHIER_VARIABLECOMPL_ERROR = "RecueilVariableCompl_Srv.ControleFichierRecueilVarCompl";
        public const string RECEUIL_VARCOMPL_ANNUL_IMPORT_EX = "RecueilVariableCompl_Srv.AnnuleFichierImportVarCompl";
        public const string RECEUIL_VARCOMPL_OBTENIR_LISTE_VARCOMPL_EX = "RecueilVariableCompl_Srv.ObtenirListeVarCompl";
    }

    /// <summary>
    /// Messages d'erreur de la persistance des variables complémentaires
    /// </summary>
    public static class Persist
    {
        /// <summary>
        /// SUPPRFICHIERVARCOMPLFAIL is a message for the user, while TRANSFORME_RESULTAT_ERROR is a
        /// method context in the same class.method form as the Template constants.
        /// </summary>
        public const string SUPPRFICHIERVARCOMPLFAIL = "La suppression des variables complémentaires a échoué.";
        public const string TRANSFORME_RESULTAT_ERROR = "RecueilVariableCompl_Srv.TransformationEnListObjet";
    }

    /// <summary>
    /// Paramètres SQL (et colonnes) de la table VARCOMPL
    /// </summary>
    public static class Request
    {
        /// <summary>
        /// Each value names both an SQL parameter and a VARCOMPL column, so it must match the
        /// column name character for character. The last fourteen, from ASSISTANCE_RESP to
        /// SURVEILLANCE_APLASIE, are the home hospitalisation care reasons, in the same order as
        /// the HAD labels of Controle.
        /// </summary>
        public const string CHAMP_ID = "Id";
        public const string CHAMP_IIR = "IIR";
        public const string CHAMP_NUM_ANONYME = "NUM_ANONYME";
        public const string CHAMP_TYPE_HEBERGEMENT = "TYPE_HEBERGEMENT";
        public const string CHAMP_TYPE_PRISE_CHARGE = "TYPE_PRISE_CHARGE";
        public const string CHAMP_AUTRE_PRISE_EN_CHARGE = "AUTRE_PRISE_EN_CHARGE";
        public const string CHAMP_T2AUXLONG_COURS = "T2AUXLONG_COURS";
        public const string CHAMP_HOSP_PLUS_DE_48H = "HOSP_PLUS_DE_48H";
        public const string CHAMP_HOSPIT_PREVUE_NC = "HOSPIT_PREVUE_NC";
        public const string CHAMP_RECOURS_SEANCE_KINE = "RECOURS_SEANCE_KINE";
        public const string CHAMP_RECOURS_SEANCE_PSYCHO = "RECOURS_SEANCE_PSYCHO";
        public const string CHAMP_RECOURS_SEANCE_ERGO = "RECOURS_SEANCE_ERGO";
        public const string CHAMP_ALIMENTATON_SPEC = "ALIMENTATON_SPEC";
        public const string CHAMP_HOSPITALISATION_A_DOMICILE = "HOSPITALISATION_A_DOMICILE";
        public const string CHAMP_ASSISTANCE_RESP = "ASSISTANCE_RESP";
        public const string CHAMP_NUTRITION_PARENTERALE = "NUTRITION_PARENTERALE";
        public const string CHAMP_TRAIT_INTRA_THECAUX = "TRAIT_INTRA_THECAUX";
        public const string CHAMP_SOINS_PALLIATIFS = "SOINS_PALLIATIFS";
        public const string CHAMP_CHIMIO = "CHIMIO";
        public const string CHAMP_NUTRITION_ENTERALE = "NUTRITION_ENTERALE";
        public const string CHAMP_PRISE_EN_CHARGE_DOULEUR = "PRISE_EN_CHARGE_DOULEUR";
        public const string CHAMP_AUTRES_TRAITEMENTS = "AUTRES_TRAITEMENTS";
        public const string CHAMP_PANSEMENT_COMPLEXE = "PANSEMENT_COMPLEXE";
        public const string CHAMP_REEDUCATION_ORTHO = "REEDUCATION_ORTHO";
        public const string CHAMP_REEDUCATION_NEURO = "REEDUCATION_NEURO";
        public const string CHAMP_SOINS_NURSING = "SOINS_NURSING";
        public const string CHAMP_TRANSFUSION = "TRANSFUSION";
        public const string CHAMP_SURVEILLANCE_APLASIE = "SURVEILLANCE_APLASIE";
    }
}
