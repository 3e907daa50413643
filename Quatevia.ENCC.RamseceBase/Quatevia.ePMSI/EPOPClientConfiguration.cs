using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Quatevia.ePMSI
{
    /// <summary>
    /// Paramètres de connexion du client e-POP, lus dans le fichier ePOPClient.config livré à côté du programme :
    /// plateforme e-PMSI (connexion directe), serveur e-POP de l'établissement, proxy
    /// </summary>
    public class EPOPClientConfiguration
    {
        /// <summary>
        /// Nom du fichier de paramètres
        /// </summary>
        public const string NOM_FICHIER = "ePOPClient.config";

        #region Accesseurs
        public bool DirectConnect { get; set; }
        public string EpmsiURL { get; set; }
        public string EpmsiUser { get; set; }
        public string EpmsiPassword { get; set; }
        public string EpopServerIP { get; set; }
        public int EpopServerPort { get; set; }
        public bool EncryptTransmission { get; set; }
        public bool UseProxy { get; set; }
        public string ProxyHost { get; set; }
        public int ProxyPort { get; set; }
        public bool UseProxyAutentification { get; set; }
        public string ProxyUser { get; set; }
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Chemin du fichier de paramètres
        /// </summary>
        public static string FichierConfiguration
        {
            // The path is resolved against the application base directory, not the working
            // directory, so the file is found whatever folder the program is started from.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NOM_FICHIER); }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Charge les paramètres : chaque élément du fichier porte le nom d'une propriété
        /// </summary>
        public void LoadFromFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FichierConfiguration);
            // Only public instance properties are filled. The static FichierConfiguration is never
            // read from the file.
            foreach (PropertyInfo propriete in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Element names must match property names exactly, case included. The first
                // matching child of the root is used, and elements that match no property are
                // ignored.
                XmlElement element = doc.DocumentElement[propriete.Name];
                // A property with no element keeps its current value.
                if (element != null)
                {
                    // Values use the invariant culture: ports as plain digits, booleans as "true"
                    // or "false". A value that does not convert throws and stops the load, and the
                    // properties handled before it keep their new values.
                    propriete.SetValue(this, Convert.ChangeType(element.InnerText.Trim(), propriete.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }
        }
        #endregion
    }
}
