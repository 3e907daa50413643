namespace Quatevia.ENCC.RamseceBase.COMMON
{
    /// <summary>
    /// Clés et valeurs des paramètres enregistrés dans la table PARAM
    /// </summary>
    public static class Constant
    {
        public const string VERSION_SRV = "VERSION";
        public const string USERID = "USERID";
        public const string ENVIRONNEMENT = "ENVIRONNEMENT";
        /// <summary>
        /// Values stored under the ENVIRONNEMENT key: ENVIRONNEMENT_BOUTIQUE for a test install,
        /// ENVIRONNEMENT_PROD for production.
        /// </summary>
        public const string ENVIRONNEMENT_BOUTIQUE = "Test";
        public const string ENVIRONNEMENT_PROD = "Réel";
    }
}
