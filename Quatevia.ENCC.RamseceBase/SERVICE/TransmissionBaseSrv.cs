/*
 * Builds the PMSI archive for the current establishment and period, then either sends it to ePMSI
 * or exports it to a user folder, keeping a dated backup each time the send succeeds or the export
 * finishes. GenererArchiveEpop does the shared work: it copies the given files into a temporary
 * folder, fills an ePOPArchive from the global Etat state, builds and checks the zip, and copies
 * it into the export directory. It records that zip in _fichierZip. EnvoyerEPMSI and
 * ExporterArchiveEpop call it first and then read FichierZip, so that property is only set after a
 * generation. Every public method wraps failures in QuateviaException tagged with a method name.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.IO.Compression;

using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ePMSI;
using Quatevia.Outils.ZipLib;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    public class TransmissionBaseSrv
    {
        /// <summary>
        /// Lower-cased PMSI field taken from Etat at construction; it goes into the archive file
        /// name and the archive's ChampPMSI.
        /// </summary>
        protected string _champ = "";
        protected string _signatureAppli = "";
        /// <summary>
        /// Stays null until GenererArchiveEpop has run on this instance.
        /// </summary>
        private FileInfo _fichierZip;
        protected string _nomFichierExportZip;

        public FileInfo FichierZip
        {
            get
            {
                return _fichierZip;
            }
        }

        private string PrefixeNomFichier
        {
            get
            {
                // Gives FINESS_Geo, "_P", the year, "-" and the quarter text with "T" removed, so
                // a quarter printed as "T2" yields a name ending "-2".
                return Etat.EtabEnCours.FINESS_Geo+"_P"+Etat.ANNEE_EN_COURS.ToString()+"-"+Etat.EtabEnCours.Trimestre.ToString().Replace("T","");
            }
        }

        public string NomFichierExportZip
        {
            get
            {
                return PrefixeNomFichier + "-PMSI.zip";
            }
        }

        public TransmissionBaseSrv(string signatureAppli)
        {
            _champ = Etat.ChampPMSI.ToString().ToLower();
            _signatureAppli = signatureAppli;
        }

        public void GenererArchiveEpop(ArrayList listeFichier)
        {
            // An empty list is rejected before any folder is touched; the first entry is also
            // needed to place the temporary folder.
            if (listeFichier.Count <= 0)
            {
                throw new QuateviaException("GenererArchiveEpop", "Aucun fichier à exporter");
            }

            string fichierSource = "";
            string fichierDest = "";
            
            try
            {
                string cheminSortie = Etat.EtabEnCours.RepExportFicSortie;
                if (!Directory.Exists(cheminSortie)) { Directory.CreateDirectory(cheminSortie); }
                // The export path is concatenated without a separator, so RepExportFicSortie must
                // already end with one.
                _fichierZip = new FileInfo(cheminSortie + PrefixeNomFichier + "-PMSI-" + _champ + ".zip");

                // The temporary folder sits beside the first file and is emptied if it exists,
                // because the later File.Copy calls do not overwrite and would throw on leftovers.
                string cheminTemporaire = (new FileInfo(listeFichier[0].ToString()).DirectoryName) + "\\temp\\";
                if (!Directory.Exists(cheminTemporaire)) { Directory.CreateDirectory(cheminTemporaire); }
                else { ViderDossier(cheminTemporaire); }

                // This is the path of the zip file to be produced inside the temporary folder, not
                // a directory; it is later copied out to _fichierZip.
                string RepertoireAArchiver = cheminTemporaire + PrefixeNomFichier + "-PMSI-" + _champ + ".zip";

                /// copie des fichier dans le répertoire temporaire de l'archive
                ArrayList listeCopyFichier = new ArrayList(listeFichier.Count);

                // Instanciation de l'archive ePop
                ePOPArchive archives = new ePOPArchive()
                {
                    Annee = Etat.ANNEE_EN_COURS.ToString(),
                    Finess = Etat.EtabEnCours.FINESS_Geo,
                    Periode = Etat.EtabEnCours.Trimestre.ToString().Replace("T", ""),
                    ArchiveFilePath = RepertoireAArchiver,
                    Statut = Etat.EtabEnCours.Statut.ToString().ToLower(),
                    ApplicationCible = "ePMSI",                    

                    ChampPMSI = _champ,
                    TypeArchive = "PMSIV2",
                    ApplicationGeneratrice = System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion,
                    SignatureApplicationGeneratrice = _signatureAppli,

                    NbPartiesArchive = "1",
                    NumeroArchive = "1",
                    DatafileName = "data"
                    
                };

                // Positionnement des fichiers
                foreach (string nomFichier in listeFichier)
                {
                    FileInfo ficInfo = new FileInfo(nomFichier);
                    fichierSource = ficInfo.FullName;

                    // Paths that do not exist are skipped without error; two existing files with
                    // the same name in different folders would make the second copy throw.
                    if (File.Exists(nomFichier))
                    {
                        fichierDest = cheminTemporaire + ficInfo.Name;
                        File.Copy(fichierSource, fichierDest);
                        listeCopyFichier.Add(fichierDest);


                        archives.ajoutFichier(fichierDest);
                    }
                }

                // The copied paths are moved into a string array so CalculVersion can derive the
                // archive ID from the copies actually included.
                listeCopyFichier.TrimToSize();
                string[] listeFichiers = new string[listeCopyFichier.Count];
                int index = 0;
                foreach (string nomFichier in listeCopyFichier) { listeFichiers[index] = nomFichier; index++; }
                listeCopyFichier.Clear();

                archives.ArchiveID = ControlIntegrite.CalculVersion(listeFichiers);

                // The "data" subfolder serves as the archive's working directory and matches
                // DatafileName.
                if (!Directory.Exists(cheminTemporaire + "data")) { Directory.CreateDirectory(cheminTemporaire + "data"); }

                archives.RepertoireTemporaire = cheminTemporaire + "data";

                // The archive is built, then verified against the same zip path, then reset before
                // the result is copied out.
                archives.construitArchive();
                archives.verifieArchive(RepertoireAArchiver);
                archives.razArchive();
                archives = null;

                // Si tout vas bien, exportation du zip vers et dossier OUT

                if (!Directory.Exists(_fichierZip.DirectoryName)) { Directory.CreateDirectory(_fichierZip.DirectoryName); }
                // Overwrite is allowed, so regenerating the same establishment, period and field
                // replaces the earlier export.
                File.Copy(RepertoireAArchiver, _fichierZip.FullName, true);


                // Rétablissement de l'arborescence fichier initiale
                ViderDossier(cheminTemporaire);
                
            }
            catch (Exception eEx)
            {
                // On failure the temporary copies are left in place; the next run empties the
                // folder before copying.
                throw new QuateviaException(eEx, "GenererArchiveEpop");
            }
            finally
            {
                fichierSource = null;
                fichierDest = null;
            }
        }

        /// <summary>
        /// Méthode de sauvegarde des fichiers ePMSI nécessaire à la table de transmission des fichiers
        /// </summary>
        public bool CreerFichierSauvegarde(ArrayList listeFichier, bool pourTransmission)
        {
            try
            {
                if (!Directory.Exists(Etat.CheminSauvegarde))
                {
                    Directory.CreateDirectory(Etat.CheminSauvegarde);
                }

                // The date stamp keeps one backup per day and mode, e.g. the prefix followed by
                // "-20240131-ENVOI.zip"; the ".file" and ".PMSI" extensions below are appended
                // after it.
                string prefixeFichierSave = PrefixeNomFichier + "-" + DateTime.Now.ToString("yyyyMMdd") + (pourTransmission ? "-ENVOI.zip" : "-EXPORT.zip");

                // Creation de l'archive temporaire contenant les fichiers clients

                QuateviaZipNetLib ziplib = new QuateviaZipNetLib();
                // First pass zips the whole input folder into an intermediate ".file" archive in
                // the backup folder.
                ziplib.FolderToZip = Etat.EtabEnCours.RepFichierIn;
                ziplib.ZipFileName = Etat.CheminSauvegarde + prefixeFichierSave + ".file";
                ziplib.ZipFolder();
                string archiveTemporaire = ziplib.ZipFileName;


                // Creation de l'archive définitive à partir de l'archive temporaire et des fichiers Pop
                ziplib = new QuateviaZipNetLib();
                // Second archive bundles the intermediate archive with each listed file, after
                // which the intermediate one is deleted.
                ziplib.ZipFileName = Etat.CheminSauvegarde + prefixeFichierSave + ".PMSI";                
                ziplib.AddFileToZip(archiveTemporaire);

                foreach (string nomFichier in listeFichier)
                {
                    ziplib.AddFileToZip(nomFichier);
                }

                ziplib.Zip();                
                File.Delete(archiveTemporaire);

                // Returns true on success; every failure surfaces as an exception instead of
                // false.
                return true;
            }
            catch (Exception eEx)
            {
                throw new QuateviaException(eEx, "CreerFichierSauvegarde");
            }
        }
        

        public bool EnvoyerEPMSI(ArrayList listeFichier, string envEPmsi)
        {            
            try
            {                
                // Generation must come first because the basket reads FichierZip, which is only
                // set there.
                GenererArchiveEpop(listeFichier);                

                // Creation de l'objet Basket pour les envois vers ePMSI
                Basket monBasket = new Basket(string.Empty);
                monBasket.AddFile(FichierZip.FullName);
                monBasket.Comments = string.Empty;

               
                // Initialisation du service de transmission
                EPOPClientConfiguration clientConfig = new EPOPClientConfiguration();
                clientConfig.LoadFromFile();

                // The environment name is compared after ToUpper, so "réel" and "Réel" both match;
                // any value other than the two names leaves the URL empty.
                if (envEPmsi.ToUpper() == "RÉEL")
                {
                    clientConfig.EpmsiURL = "http://epmsi-prod.example/EPMSI/opme";
                }
                else if (envEPmsi.ToUpper() == "TEST")
                {
                    clientConfig.EpmsiURL = "http://epmsi-test.example/EPMSI/opme";
                }
                else
                {
                    clientConfig.EpmsiURL = "";
                }

                // The backup is written only when the transmitter reports success; a false result
                // is returned without one.
                bool res = ClientTransmitter.TransmitBasket(monBasket, clientConfig);

                if (res)
                {
                    CreerFichierSauvegarde(listeFichier, true);
                }

                
                return res;                 
            }
            catch (Exception eEx)
            {
                throw new QuateviaException(eEx, "EnvoyerEPMSI");
            }
        }

        public bool ExporterArchiveEpop(ArrayList listeFichier, string repExportUtil)
        {
            bool retour = false;
            
            try
            {
                // Removes the zip left by an earlier generation on this instance before building a
                // new one.
                if (FichierZip != null)
                {
                    if (File.Exists(FichierZip.FullName))
                    {
                        File.Delete(FichierZip.FullName);
                    }
                }

                GenererArchiveEpop(listeFichier);

                if (!Directory.Exists(repExportUtil)) { Directory.CreateDirectory(repExportUtil); }

                Basket monBasket = new Basket(string.Empty);
                monBasket.AddFile(FichierZip.FullName);
                monBasket.Comments = string.Empty;

                // The basket holding the generated zip is exported to the user-chosen folder,
                // which is created beforehand if missing.
                monBasket.Export(repExportUtil);

                CreerFichierSauvegarde(listeFichier, false);

                retour = true;
            }
            catch (Exception eEx)
            {
                throw new QuateviaException(eEx, "ExporterArchivePop");               
            }

            // Only reached after every step succeeded, so it is true here; failures leave through
            // the throw.
            return retour;

        }

        /// <summary>
        /// Deletes every file in the export directory whose extension is not exactly ".zip"; the
        /// comparison is case-sensitive, so ".ZIP" files are deleted too.
        /// </summary>
        private static void SupprFicExport()
        {
            string[] fichierAExporter = Directory.GetFiles(Etat.EtabEnCours.RepExportFicSortie);
            foreach (string fic in fichierAExporter)
            {
                FileInfo fichierGerer = new FileInfo(fic);

                if (fichierGerer.Extension != ".zip")
                {
                    File.Delete(fic);
                }
            }
        }

        /// <summary>
        /// Removes the top-level files of a folder, creating the folder if absent; subfolders such
        /// as "data" and their contents are kept.
        /// </summary>
        private static void ViderDossier(string rep)
        {
            if (!Directory.Exists(rep)) { Directory.CreateDirectory(rep); }

            DirectoryInfo monRep = new DirectoryInfo(rep);
            FileInfo[] listeFichier = monRep.GetFiles();

            try
            {
                for (int i = 0; i < listeFichier.Length; i++)
                {
                    // Read-only files are reset to normal attributes first because FileInfo.Delete
                    // fails on them.
                    if (listeFichier[i].IsReadOnly) { listeFichier[i].Attributes = FileAttributes.Normal; }
                    listeFichier[i].Delete();
                }
            }
            catch (Exception eEx)
            { throw new QuateviaException(eEx, "Erreur lors de la suppression");}            
        }
    }
}
