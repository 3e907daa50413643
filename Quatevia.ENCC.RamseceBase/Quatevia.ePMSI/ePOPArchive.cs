/*
 * Builds an e-POP zip. Callers set the descriptive properties, add data file paths with
 * ajoutFichier, then call construitArchive. That method replaces any file at ArchiveFilePath with
 * a zip that holds each data file under the DatafileName folder, plus an ePOP.xml descriptor
 * generated from the properties and the list. verifieArchive reads a zip back and checks it
 * against the same list, so it must run before razArchive empties the list. The descriptor names
 * each file in the same "DatafileName/file name" form that verifieArchive looks up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ionic.Zip;

namespace Quatevia.ePMSI
{
    /// <summary>
    /// Archive e-POP : zip des fichiers de données (dans le dossier DatafileName) et de son descriptif
    /// </summary>
    public class ePOPArchive
    {
        /// <summary>
        /// Nom du descriptif de l'archive dans le zip
        /// </summary>
        public const string NOM_DESCRIPTIF = "ePOP.xml";

        /// <summary>
        /// Paths are kept in the order they were added, with no filtering of duplicates.
        /// construitArchive, verifieArchive and Descriptif all read this list.
        /// </summary>
        private List<string> _fichiers = new List<string>();

        #region Accesseurs
        public string Annee { get; set; }
        public string Finess { get; set; }
        public string Periode { get; set; }
        public string ArchiveFilePath { get; set; }
        public string Statut { get; set; }
        public string ApplicationCible { get; set; }
        public string ChampPMSI { get; set; }
        public string TypeArchive { get; set; }
        public string ApplicationGeneratrice { get; set; }
        public string SignatureApplicationGeneratrice { get; set; }
        public string NbPartiesArchive { get; set; }
        public string NumeroArchive { get; set; }
        public string DatafileName { get; set; }
        public string RepertoireTemporaire { get; set; }
        public string ArchiveID { get; set; }
        #endregion

        #region Méthodes
        /// <summary>
        /// Ajoute un fichier de données à l'archive
        /// </summary>
        public void ajoutFichier(string fichier)
        {
            _fichiers.Add(fichier);
        }

        /// <summary>
        /// Ecrit l'archive dans ArchiveFilePath
        /// </summary>
        public void construitArchive()
        {
            if (File.Exists(ArchiveFilePath))
            {
                // The old archive is removed before the new one is built, so if building or saving
                // fails, no archive is left at that path.
                File.Delete(ArchiveFilePath);
            }
            using (ZipFile zip = new ZipFile())
            {
                foreach (string fichier in _fichiers)
                {
                    // The second argument is the folder inside the zip, so C:\x\rss.txt with
                    // DatafileName "DATA" is stored as DATA/rss.txt. Two files with the same name
                    // from different folders map to the same entry name.
                    zip.AddFile(fichier, DatafileName);
                }
                // The descriptor is generated at save time, so it reflects the property values and
                // file list as they are at this call.
                zip.AddEntry(NOM_DESCRIPTIF, Descriptif());
                zip.Save(ArchiveFilePath);
            }
        }

        /// <summary>
        /// Relit l'archive et vérifie qu'elle contient le descriptif et chacun des fichiers, intacts
        /// </summary>
        public void verifieArchive(string archive)
        {
            using (ZipFile zip = ZipFile.Read(archive))
            {
                if (!zip.ContainsEntry(NOM_DESCRIPTIF))
                {
                    // A zip without the descriptor is rejected before any data file is checked.
                    throw new Exception("Archive e-POP sans descriptif : " + archive);
                }
                foreach (string fichier in _fichiers)
                {
                    // The name is rebuilt with '/' to match the entry that AddFile created, e.g.
                    // DATA/rss.txt.
                    string entree = DatafileName + "/" + Path.GetFileName(fichier);
                    if (!zip.ContainsEntry(entree))
                    {
                        throw new Exception("Fichier absent de l'archive e-POP : " + entree);
                    }
                    // Extracting to Stream.Null decompresses the entry and discards the bytes. The
                    // library's CRC check on extraction makes a damaged entry throw here.
                    zip[entree].Extract(Stream.Null);
                }
            }
        }

        /// <summary>
        /// Vide la liste des fichiers de l'archive
        /// </summary>
        public void razArchive()
        {
            // Only the file list is emptied, so the descriptive properties keep their values for
            // the next archive.
            _fichiers.Clear();
        }

        /// <summary>
        /// Descriptif XML de l'archive : ses champs et ses fichiers
        /// </summary>
        private string Descriptif()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement racine = doc.CreateElement("ePOPArchive");
            doc.AppendChild(racine);
            // Each row pairs an element name with its property value, and this order is the
            // element order in the descriptor.
            string[,] champs = {
                { "Annee", Annee }, { "Finess", Finess }, { "Periode", Periode }, { "Statut", Statut },
                { "ApplicationCible", ApplicationCible }, { "ChampPMSI", ChampPMSI }, { "TypeArchive", TypeArchive },
                { "ApplicationGeneratrice", ApplicationGeneratrice }, { "SignatureApplicationGeneratrice", SignatureApplicationGeneratrice },
                { "NbPartiesArchive", NbPartiesArchive }, { "NumeroArchive", NumeroArchive }, { "ArchiveID", ArchiveID } };
            for (int i = 0; i < champs.GetLength(0); i++)
            {
                // A null property becomes an empty element rather than being left out, so all
                // twelve fields are always present.
                racine.AppendChild(doc.CreateElement(champs[i, 0])).InnerText = champs[i, 1] ?? "";
            }
            foreach (string fichier in _fichiers)
            {
                racine.AppendChild(doc.CreateElement("Fichier")).InnerText = DatafileName + "/" + Path.GetFileName(fichier);
            }
            return doc.OuterXml;
        }
        #endregion
    }
}
