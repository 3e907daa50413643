namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Valeurs de lecture des fichiers de recueil
    /// </summary>
    public static class ValeursScripts
    {
        /// <summary>
        /// This is the column delimiter of each line in the collection files.
        /// </summary>
        public const char SEPARATEUR_COLONNE = ';';
    }
}
