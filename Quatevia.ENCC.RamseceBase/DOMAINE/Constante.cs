/*
 * Declares compile-time string constants, so callers compare kinds of imported file and name the
 * FICHIER columns through one spelling each. Because they are const, their values are copied into
 * every assembly that uses them, and those assemblies must be rebuilt if a value changes.
 */
namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Types d'information des fichiers importés
    /// </summary>
    public static class Constante
    {
        public const string ETABLISSEMENT = "ETABLISSEMENT";
        public const string FINESS = "FINESS";
        public const string ACTIVITE = "ACTIVITE";
        public const string CHAPITRE = "CHAPITRE";
        public const string CATEGORIE = "CATEGORIE";
        public const string FORMULE = "FORMULE";
    }

    /// <summary>
    /// Colonnes (et paramètres SQL) de la table FICHIER
    /// </summary>
    public static class Champs
    {
        public const string ID = "Id";
        public const string TYPEINFORMATION = "TypeInformation";
        public const string TITREFICHIER = "TitreFichier";
        public const string CHEMINFICHIER = "CheminFichier";
        /// <summary>
        /// These two values match the AImporter and ImportOK property names of FichierImport, even
        /// though the constant names spell them differently.
        /// </summary>
        public const string A_IMPORTER = "AImporter";
        public const string IMPORTER_OK = "ImportOK";
        public const string NBLIGNES = "NbLignes";
        public const string NBERREURB = "NbErreurB";
        public const string NBERREURNB = "NbErreurNB";
    }
}
