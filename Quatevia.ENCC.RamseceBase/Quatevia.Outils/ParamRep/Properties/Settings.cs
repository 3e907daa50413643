/*
 * Keeps the working and backup directory paths as per-user settings through
 * ApplicationSettingsBase. Both default to an empty string until a value is saved, and callers
 * share one instance through Default.
 */
namespace Quatevia.Outils.ParamRep.Properties
{
    /// <summary>
    /// Paramètres utilisateur : répertoires de travail et de sauvegarde
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent access is serialized. Assigned values
        /// stay in memory only until Save is called on it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepertoireTravail
        {
            get { return ((string)(this["RepertoireTravail"])); }
            set { this["RepertoireTravail"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepertoireSauvegarde
        {
            get { return ((string)(this["RepertoireSauvegarde"])); }
            set { this["RepertoireSauvegarde"] = value; }
        }
    }
}
