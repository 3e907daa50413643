using System.Net;

namespace Quatevia.ePMSI.Tools
{
    /// <summary>
    /// Outils de connexion
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Crée le proxy HTTP (null si aucun proxy n'est utilisé)
        /// </summary>
        public static IWebProxy CreateProxy(bool useProxy, string host, int port, bool authentification, string utilisateur, string motDePasse)
        {
            if (!useProxy)
            {
                // Null tells callers to leave the WebClient's default proxy in place.
                return null;
            }
            WebProxy proxy = new WebProxy(host, port);
            if (authentification)
            {
                // Credentials are attached only when authentication is requested. Otherwise the
                // proxy is used without them.
                proxy.Credentials = new NetworkCredential(utilisateur, motDePasse);
            }
            return proxy;
        }
    }
}
