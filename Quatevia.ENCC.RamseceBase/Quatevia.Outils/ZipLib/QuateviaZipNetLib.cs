using System.Collections.Generic;
using Ionic.Zip;

namespace Quatevia.Outils.ZipLib
{
    /// <summary>
    /// Création d'archives zip : d'un répertoire entier ou d'une liste de fichiers
    /// </summary>
    public class QuateviaZipNetLib
    {
        /// <summary>
        /// Files queued for Zip. Nothing ever clears this list, so a second call to Zip archives
        /// every file added so far.
        /// </summary>
        private List<string> _fichiers = new List<string>();

        /// <summary>
        /// Répertoire à archiver (ZipFolder)
        /// </summary>
        public string FolderToZip { get; set; }

        /// <summary>
        /// Archive à créer
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// Archive le répertoire FolderToZip dans ZipFileName
        /// </summary>
        public void ZipFolder()
        {
            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectory(FolderToZip);
                zip.Save(ZipFileName);
            }
        }

        /// <summary>
        /// Ajoute un fichier à l'archive (Zip)
        /// </summary>
        public void AddFileToZip(string fichier)
        {
            _fichiers.Add(fichier);
        }

        /// <summary>
        /// Archive les fichiers ajoutés dans ZipFileName
        /// </summary>
        public void Zip()
        {
            using (ZipFile zip = new ZipFile())
            {
                foreach (string fichier in _fichiers)
                {
                    // The empty path puts each entry at the archive root under its bare file name.
                    // Two files with the same name from different folders therefore cannot both be
                    // added.
                    zip.AddFile(fichier, "");
                }
                zip.Save(ZipFileName);
            }
        }
    }
}
