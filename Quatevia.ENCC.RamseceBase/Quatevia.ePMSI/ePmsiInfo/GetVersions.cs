using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Quatevia.ePMSI.ePmsiInfo
{
    /// <summary>
    /// Paramètres du service des versions
    /// </summary>
    public class EnumParamEpmsi
    {
        public enum StatutEtab { PUBLIC }
        public enum ChampPMSI { NONDEFINI }
    }

    /// <summary>
    /// Version publiée d'un logiciel
    /// </summary>
    public class VersionLogiciel
    {
        public string Version { get; set; }
    }

    /// <summary>
    /// Interroge le service web des versions publiées (une version par ligne, de la plus ancienne à la plus récente)
    /// </summary>
    public class GetVersions
    {
        private string _url;

        public GetVersions(string url, EnumParamEpmsi.StatutEtab statut, EnumParamEpmsi.ChampPMSI champ, int annee, int? periode)
        {
            // Enum values are written by name, e.g. "statut=PUBLIC&champ=NONDEFINI". When periode
            // is null the periode parameter is left out. Enum names and integers need no URL
            // escaping.
            _url = url + "?statut=" + statut + "&champ=" + champ + "&annee=" + annee + (periode == null ? "" : "&periode=" + periode);
        }

        /// <summary>
        /// Proxy par lequel passer (aucun si null)
        /// </summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// Versions publiées
        /// </summary>
        public List<VersionLogiciel> ListeVersionsLogiciel
        {
            // Every read of this property makes a new request, and nothing is cached.
            get
            {
                List<VersionLogiciel> versions = new List<VersionLogiciel>();
                using (WebClient client = new WebClient())
                {
                    // Without a proxy, the WebClient keeps its default proxy setting.
                    if (Proxy != null)
                    {
                        client.Proxy = Proxy;
                    }
                    StringReader lecteur = new StringReader(client.DownloadString(_url));
                    string ligne;
                    while ((ligne = lecteur.ReadLine()) != null)
                    {
                        // Blank lines are skipped and each version is trimmed. The order of the
                        // response is kept.
                        if (ligne.Trim() != "")
                        {
                            versions.Add(new VersionLogiciel { Version = ligne.Trim() });
                        }
                    }
                }
                return versions;
            }
        }
    }
}
