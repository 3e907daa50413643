/*
 * Groups the constants of the real ETP collection: the input, export and error-detail file names,
 * the three-letter codes of the staff categories and the field labels of its checks.
 * ETPCategPersonnel gives the full label of each code under the same member name.
 */
namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Paramètres du recueil des ETP réels : noms de fichiers, codes des catégories de personnel, libellés des contrôles
    /// </summary>
    public static class PRM
    {
        public const string FICHIER_IN_06_ETP_REEL = "RecueilETPReel.in";
        public const string EXPORT_ETP_REEL = "RecueilETPReel.tra";
        public const string DETAIL_ERR_CONT_07_ETP_REEL = "fichier_RecueilETPReel.ctr.txt";
        /// <summary>
        /// Holds the same "Id" value as Request.CHAMP_ID.
        /// </summary>
        public const string ID_FICHIER_IMPORT = "Id";

        /// <summary>
        /// Each code pairs with the ETPCategPersonnel constant of the same name, e.g. "APM" with
        /// "Autres personnels médicaux".
        /// </summary>
        public const string AUTRES_PERSONNELS_MEDICAUX = "APM";
        public const string PERSONNELS_ENCADREMENT = "ENC";
        public const string PERSONNELS_NON_MEDICALES = "PNM";
        public const string PHARMACIE = "PHA";

        public const string LIGNE = "Fichier ";
        public const string TITRE_FICHIER = " entête du fichier";
        /// <summary>
        /// These share their names with Controle.LIB_CG001 and LIB_CG002 but hold shorter texts,
        /// and their leading space lets them follow LIGNE or a file name directly. NOMBRE_DE has no
        /// such space.
        /// </summary>
        public const string LIB_CG001 = " délimiteur";
        public const string LIB_CG002 = " nombre de champs";
        public const string CATEGORIE_TYPE_PERSONNEL_OBLIGATOIRE = " catégorie de personnel";
        public const string NOMBRE_DE = "Nombre d'ETP";
        public const string NOMBRE_DE_SALARIE = " nombre d'ETP salariés";
        public const string NOMBRE_DE_EXTN = " nombre d'ETP externes";
        public const string NOMBRE_DE_SOUS_TRAIT = " nombre d'ETP sous-traités";
        public const string NOMBRE_DE_TOTAL = " nombre total d'ETP";
    }

    /// <summary>
    /// Libellés des catégories de personnel
    /// </summary>
    public static class ETPCategPersonnel
    {
        public const string AUTRES_PERSONNELS_MEDICAUX = "Autres personnels médicaux";
        public const string PERSONNELS_ENCADREMENT = "Personnels d'encadrement";
        public const string PERSONNELS_NON_MEDICALES = "Personnels non médicaux";
        public const string PHARMACIE = "Pharmacie";
    }
}
