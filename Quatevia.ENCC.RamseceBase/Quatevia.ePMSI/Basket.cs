using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Quatevia.ePMSI
{
    /// <summary>
    /// Panier de fichiers à exporter ou à transmettre à e-PMSI
    /// </summary>
    public class Basket
    {
        private string _nom;
        /// <summary>
        /// Paths are kept in the order they were added. Export and TransmitBasket both walk them in
        /// that order.
        /// </summary>
        private List<string> _fichiers = new List<string>();
        /// <summary>
        /// Each Connect call replaces it. It stays null until the first Connect.
        /// </summary>
        private Transmitter _transmitter;

        public Basket(string nom)
        {
            _nom = nom;
        }

        #region Accesseurs
        public string Comments { get; set; }

        internal List<string> Fichiers
        {
            get { return _fichiers; }
        }

        /// <summary>
        /// Transmetteur de la dernière connexion
        /// </summary>
        public Transmitter Transmitter
        {
            get { return _transmitter; }
        }
        #endregion

        #region Méthodes
        public void AddFile(string fichier)
        {
            _fichiers.Add(fichier);
        }

        /// <summary>
        /// Copie les fichiers du panier dans le répertoire
        /// </summary>
        public void Export(string repertoire)
        {
            Directory.CreateDirectory(repertoire);
            foreach (string fichier in _fichiers)
            {
                // The copy is flat and overwrites. Two files with the same name from different
                // folders leave only the later one in the target directory.
                File.Copy(fichier, Path.Combine(repertoire, Path.GetFileName(fichier)), true);
            }
        }

        /// <summary>
        /// Connexion directe à la plateforme e-PMSI, éventuellement par un proxy
        /// </summary>
        public void Connect(string url, string utilisateur, string motDePasse, bool useProxy, string proxyHost, int proxyPort, bool proxyAuthentification, string proxyUtilisateur, string proxyMotDePasse)
        {
            _transmitter = new Transmitter(url, utilisateur, motDePasse, Tools.Library.CreateProxy(useProxy, proxyHost, proxyPort, proxyAuthentification, proxyUtilisateur, proxyMotDePasse));
        }

        /// <summary>
        /// Connexion au serveur e-POP de l'établissement
        /// </summary>
        public void Connect(string ip, int port, string utilisateur, string motDePasse, bool chiffrement)
        {
            _transmitter = new Transmitter((chiffrement ? "https://" : "http://") + ip + ":" + port + "/", utilisateur, motDePasse, null);
        }

        /// <summary>
        /// Signature du client e-POP (son assemblage)
        /// </summary>
        public static string CalculateEpopSigning()
        {
            // The signature is the SHA-1 of the file this assembly was loaded from, so any change
            // to that file changes it.
            return ControlIntegrite.CalculVersion(new string[] { typeof(Basket).Assembly.Location });
        }
        #endregion
    }

    /// <summary>
    /// Envoi HTTP vers la plateforme e-PMSI ou le serveur e-POP
    /// </summary>
    public class Transmitter
    {
        private string _url;
        private NetworkCredential _identifiants;
        private IWebProxy _proxy;

        public Transmitter(string url, string utilisateur, string motDePasse, IWebProxy proxy)
        {
            _url = url;
            // An empty or null user name means no credentials at all, and requests then go out
            // without authentication.
            _identifiants = string.IsNullOrEmpty(utilisateur) ? null : new NetworkCredential(utilisateur, motDePasse);
            _proxy = proxy;
        }

        /// <summary>
        /// Teste la connexion (lève une exception si le serveur ne répond pas)
        /// </summary>
        public void TestURL()
        {
            using (WebClient client = Client())
            {
                // DownloadString throws a WebException when the server cannot be reached or
                // answers with an error status. That exception is what makes this a test.
                client.DownloadString(_url);
            }
        }

        /// <summary>
        /// Envoie un fichier ; vrai si le serveur l'a accepté
        /// </summary>
        internal bool Envoyer(string fichier, string commentaires)
        {
            using (WebClient client = Client())
            {
                // A null comment is sent as an empty header.
                client.Headers["X-Comments"] = commentaires ?? "";
                // The trailing slash is trimmed so that the e-POP URL built by Connect, which ends
                // in "/", gives ".../basket" without a double slash. The file name is escaped
                // because it goes into the query string. The whole file is read into memory before
                // the upload.
                string reponse = client.Encoding.GetString(client.UploadData(_url.TrimEnd('/') + "/basket?fichier=" + Uri.EscapeDataString(Path.GetFileName(fichier)), "POST", File.ReadAllBytes(fichier)));
                // A file counts as accepted only when the body is exactly "OK" once surrounding
                // whitespace is removed. Any other text, "ok" included, counts as refused.
                return reponse.Trim() == "OK";
            }
        }

        private WebClient Client()
        {
            WebClient client = new WebClient();
            client.Credentials = _identifiants;
            // Without a proxy, the WebClient keeps its default proxy setting.
            if (_proxy != null)
            {
                client.Proxy = _proxy;
            }
            return client;
        }
    }

    /// <summary>
    /// Transmission d'un panier
    /// </summary>
    public static class ClientTransmitter
    {
        /// <summary>
        /// Envoie les fichiers du panier à e-PMSI (connexion directe) ou au serveur e-POP ; vrai si tous sont acceptés
        /// </summary>
        public static bool TransmitBasket(Basket panier, EPOPClientConfiguration configuration)
        {
            // A direct connection also needs a non-empty e-PMSI URL. Otherwise the e-POP server is
            // used, even when DirectConnect is set.
            if (configuration.DirectConnect && !string.IsNullOrEmpty(configuration.EpmsiURL))
            {
                panier.Connect(configuration.EpmsiURL, configuration.EpmsiUser, configuration.EpmsiPassword, configuration.UseProxy, configuration.ProxyHost, configuration.ProxyPort, configuration.UseProxyAutentification, configuration.ProxyUser, configuration.ProxyPassword);
            }
            else
            {
                panier.Connect(configuration.EpopServerIP, configuration.EpopServerPort, configuration.EpmsiUser, configuration.EpmsiPassword, configuration.EncryptTransmission);
            }

            // An empty basket is reported as not accepted.
            bool accepte = panier.Fichiers.Count > 0;
            foreach (string fichier in panier.Fichiers)
            {
                // Envoyer comes before && so that every file is still sent after a refusal, while
                // a single refusal makes the result false. An exception from Envoyer stops the
                // loop and leaves the remaining files unsent.
                accepte = panier.Transmitter.Envoyer(fichier, panier.Comments) && accepte;
            }
            return accepte;
        }
    }
}
