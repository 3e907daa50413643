using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.ePMSI
{
    /// <summary>
    /// Signature d'intégrité d'un ensemble de fichiers
    /// </summary>
    public static class ControlIntegrite
    {
        /// <summary>
        /// Calcule la signature du contenu des fichiers listés (ceux qui existent), dans l'ordre de la liste
        /// </summary>
        /// <param name="fichiers">chemins des fichiers</param>
        /// <returns>signature hexadécimale (SHA-1)</returns>
        public static string CalculVersion(string[] fichiers)
        {
            using (SHA1 sha = SHA1.Create())
            {
                foreach (string fichier in fichiers)
                {
                    // Missing paths are skipped without error and leave the signature unchanged.
                    if (File.Exists(fichier))
                    {
                        byte[] contenu = File.ReadAllBytes(fichier);
                        // Contents are hashed end to end with no separator. Files "ab" and "c"
                        // give the same signature as "a" and "bc", and a change of order changes
                        // the result.
                        sha.TransformBlock(contenu, 0, contenu.Length, null, 0);
                    }
                }
                // The hash is only available after the final block. An empty list gives the SHA-1
                // of no data. The result is always 40 uppercase hexadecimal characters.
                sha.TransformFinalBlock(new byte[0], 0, 0);

                StringBuilder signature = new StringBuilder();
                foreach (byte octet in sha.Hash)
                {
                    signature.Append(octet.ToString("X2"));
                }
                return signature.ToString();
            }
        }
    }
}
