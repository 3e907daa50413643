using System.Security.Cryptography;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    /// <summary>
    /// Signature des lignes des fichiers anonymisés
    /// </summary>
    public static class MagicSign
    {
        /// <summary>
        /// Signature de 8 caractères d'un texte : les 4 premiers octets du MD5 (UTF-8) du texte, en hexadécimal majuscule
        /// </summary>
        public static string MagicSign_8(string texte)
        {
            using (MD5 md5 = MD5.Create())
            {
                // UTF-8 makes the signature the same on every machine, whatever its code page.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(texte));
                StringBuilder signature = new StringBuilder();
                // Four bytes give eight hex digits, e.g. bytes 0A FF 03 10 give "0AFF0310".
                for (int i = 0; i < 4; i++)
                {
                    signature.Append(hash[i].ToString("X2"));
                }
                return signature.ToString();
            }
        }
    }
}
