/*
 * Tests the archive layer: TransmissionBaseSrv zips client files together with an ePOP.xml
 * descriptor, and either writes the archive to a folder or sends it to a server.
 * ControlIntegrite.CalculVersion turns a list of files into a signature. TroisFichiers writes
 * three small files into the establishment's export folder for each call. An export leaves a
 * backup ending in -EXPORT.zip.PMSI and a send one ending in -ENVOI.zip.PMSI in
 * Etat.CheminSauvegarde. Sends go to a local ServeurEPMSI whose port is handed to the client
 * through Outils.ConfigurerClientEPop.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using Ionic.Zip;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ePMSI;
using Quatevia.Stubs;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Archive e-POP, export, envoi au serveur e-POP (stand-in) et signature d'intégrité
    /// </summary>
    public class TransmissionTests
    {
        /// <summary>
        /// Rewrites the three files on each call, overwriting earlier copies, and returns their
        /// full paths in the listed order.
        /// </summary>
        private static ArrayList TroisFichiers(string dossier)
        {
            ArrayList fichiers = new ArrayList();
            foreach (string nom in new[] { "Etab.bin", "0.TBA", "verRamsece.txt" })
            {
                File.WriteAllText(Path.Combine(dossier, nom), "contenu de " + nom);
                fichiers.Add(Path.Combine(dossier, nom));
            }
            return fichiers;
        }

        [Fact]
        public void ExporterArchiveEpop_ecrit_l_archive_et_la_sauvegarde()
        {
            Outils.NouvelEtablissement("T2");
            string dossierExport = Path.Combine(Etat.CheminTravail, "export");

            // The constructor argument ends up as SignatureApplicationGeneratrice in the
            // descriptor.
            Assert.True(new TransmissionBaseSrv("SIGNATURE").ExporterArchiveEpop(TroisFichiers(Etat.EtabEnCours.RepExportFicSortie), dossierExport));

            string archive = Path.Combine(dossierExport, "750000010_P2018-2-PMSI-ramsece.zip");
            using (ZipFile zip = ZipFile.Read(archive))
            {
                // Client files go under data/ and the descriptor sits at the root of the archive.
                Assert.Equal(new[] { "data/0.TBA", "data/Etab.bin", "data/verRamsece.txt", "ePOP.xml" }, zip.EntryFileNames.OrderBy(n => n, StringComparer.Ordinal));
                XmlDocument descriptif = new XmlDocument();
                descriptif.Load(zip["ePOP.xml"].OpenReader());
                Assert.Equal("750000010", descriptif.DocumentElement["Finess"].InnerText);
                Assert.Equal("2", descriptif.DocumentElement["Periode"].InnerText);
                Assert.Equal("SIGNATURE", descriptif.DocumentElement["SignatureApplicationGeneratrice"].InnerText);
            }
            // la sauvegarde contient l'archive temporaire des fichiers clients, qui ne reste pas à côté
            string sauvegarde = Assert.Single(Directory.GetFiles(Etat.CheminSauvegarde));
            Assert.EndsWith("-EXPORT.zip.PMSI", sauvegarde);
            using (ZipFile zip = ZipFile.Read(sauvegarde))
            {
                Assert.Contains(zip.EntryFileNames, n => n.EndsWith("-EXPORT.zip.file"));
            }
        }

        [Fact]
        public void EnvoyerEPMSI_transmet_au_serveur_et_signale_un_serveur_arrete()
        {
            Outils.NouvelEtablissement("T1");
            string reception = Path.Combine(Etat.CheminTravail, "recu");
            ServeurEPMSI serveur = new ServeurEPMSI(0, reception, "");
            serveur.Demarrer();
            try
            {
                Outils.ConfigurerClientEPop(serveur.Port);
                Assert.True(new TransmissionBaseSrv("").EnvoyerEPMSI(TroisFichiers(Etat.EtabEnCours.RepExportFicSortie), ""));
                string recu = Path.Combine(reception, "750000010_P2018-1-PMSI-ramsece.zip");
                using (ZipFile zip = ZipFile.Read(recu))
                {
                    // Four entries: the three client files and the descriptor.
                    Assert.Equal(4, zip.Count);
                }
                Assert.Contains(Directory.GetFiles(Etat.CheminSauvegarde), f => f.EndsWith("-ENVOI.zip.PMSI"));
            }
            finally
            {
                serveur.Arreter();
            }
            // Once the server is stopped, the same send throws QuateviaException instead of
            // returning false.
            Assert.Throws<QuateviaException>(() => new TransmissionBaseSrv("").EnvoyerEPMSI(TroisFichiers(Etat.EtabEnCours.RepExportFicSortie), ""));
        }

        [Fact]
        public void EnvoyerEPMSI_en_environnement_reel_transmet_a_e_PMSI_en_connexion_directe()
        {
            Outils.NouvelEtablissement("T1");
            string reception = Path.Combine(Etat.CheminTravail, "recu");
            ServeurEPMSI proxy = new ServeurEPMSI(0, reception, "");
            proxy.Demarrer();
            try
            {
                // connexion directe à e-PMSI par le proxy de 127.0.0.1 (le stand-in) ; le serveur e-POP (port 1) ne répond pas
                Outils.ConfigurerClientEPop(1, proxy.Port, true);
                // With the environment set to the production constant in uppercase, the archive
                // still reaches the reception folder of the server listening on the proxy port.
                Assert.True(new TransmissionBaseSrv("").EnvoyerEPMSI(TroisFichiers(Etat.EtabEnCours.RepExportFicSortie), Constant.ENVIRONNEMENT_PROD.ToUpper()));
                Assert.True(File.Exists(Path.Combine(reception, "750000010_P2018-1-PMSI-ramsece.zip")));
            }
            finally
            {
                proxy.Arreter();
                // Reconfigures the client with only port 1 after the test, so the proxy arguments
                // used here are not passed for later tests.
                Outils.ConfigurerClientEPop(1);
            }
        }

        [Fact]
        public void CalculVersion_change_quand_un_fichier_change()
        {
            string dossier = Outils.NouveauDossierTravail();
            // absent.dll is never created, so the signature is computed with a missing file in the
            // list without throwing.
            string[] fichiers = { Path.Combine(dossier, "a.dll"), Path.Combine(dossier, "b.dll"), Path.Combine(dossier, "absent.dll") };
            File.WriteAllText(fichiers[0], "aaaa");
            File.WriteAllText(fichiers[1], "bbbb");

            string signature = ControlIntegrite.CalculVersion(fichiers);
            Assert.Equal(signature, ControlIntegrite.CalculVersion(fichiers));
            // The new content has the same length, so the change in signature comes from the bytes
            // themselves.
            File.WriteAllText(fichiers[1], "bbbc");
            Assert.NotEqual(signature, ControlIntegrite.CalculVersion(fichiers));
        }
    }
}
