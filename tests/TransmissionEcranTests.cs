/*
 * Runs the transmission screen ucTransmissionEPop for a T3 establishment whose residents and
 * AGGIR/PATHOS are imported, but not the complementary variables. A local ServeurEPMSI receives
 * what the client sends after Outils.ConfigurerClientEPop points the client at its port, and it is
 * stopped in finally even when an assertion fails. The test generates the screen's output files
 * and sends them through TransmissionBaseSrv.EnvoyerEPMSI. It then opens the received zip to check
 * the data entries.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Quatevia.Stubs;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Ecran de transmission (ucTransmissionEPop) après les imports des résidents et d'AGGIR/PATHOS
    /// </summary>
    public class TransmissionEcranTests
    {
        [Fact]
        public void L_ecran_refuse_une_transmission_incomplete_et_ses_fichiers_partent_dans_l_archive()
        {
            Etablissement etab = Outils.ResidentsImportes("T3");
            // Each AGGIR/PATHOS row gives an FP number, a sex and the age from that resident's
            // birth date, so the rows match the three imported residents.
            new AggirPathos_Srv().Importer(Outils.FichierAggirPathos(
                "1", "F", Outils.Age("19400315").ToString(), "2", "M", Outils.Age("19321120").ToString(), "3", "F", Outils.Age("19450702").ToString()));

            string reception = Path.Combine(Etat.CheminTravail, "recu");
            // Port 0 leaves the choice of a free port to the system; the test then reads it back
            // through serveur.Port.
            ServeurEPMSI serveur = new ServeurEPMSI(0, reception, "");
            serveur.Demarrer();
            try
            {
                Outils.ConfigurerClientEPop(serveur.Port);
                using (BoitesDeMessage boites = new BoitesDeMessage())
                using (frmMain fenetre = new frmMain())
                {
                    ucTransmissionEPop ecran = new ucTransmissionEPop();
                    fenetre.Controls.Add(ecran);
                    fenetre.Show();
                    // Focusing the screen and pumping messages runs its entry checks, whose
                    // message box title BoitesDeMessage records in Titres.
                    ecran.Focus();
                    Application.DoEvents();
                    // les variables complémentaires ne sont pas importées : l'étape de transmission n'est pas ouverte
                    Assert.Contains("Transmission des données impossible", boites.Titres);

                    // les fichiers de sortie de l'écran, puis l'envoi de l'archive comme son bouton Envoyer
                    // (sous l'hôte de test, la signature et la synthèse, qui lisent l'exécutable lancé, ne sont pas produites)
                    ecran.GenererFichierSortieResident();
                    ecran.GenererFichierSortieMinutes();
                    ecran.GenererFichierSortieVarCompl();
                    // Mixes each service's output file name with the two AGGIR/PATHOS XML files
                    // from the export folder; the minutes file is included though no minutes were
                    // imported.
                    ArrayList fichiers = new ArrayList { new Resident_Srv().NomFicSortie, new RecueilMinutes_Srv().NomFicSortie, new RecueilVariableCompl_Srv().NomFicSortie,
                        etab.RepExportFicSortie + "AggirPathos.xml", etab.RepExportFicSortie + "AggirPathos_ANO.xml" };
                    Assert.True(new TransmissionBaseSrv("").EnvoyerEPMSI(fichiers, ""));
                }
            }
            finally
            {
                serveur.Arreter();
            }

            // The received archive name carries the establishment's FINESS and period, here
            // quarter 3 from the T3 establishment.
            using (ZipFile archive = ZipFile.Read(Path.Combine(reception, "750000010_P2018-3-PMSI-ramsece.zip")))
            {
                // Entries under data/ are compared after removing that prefix and sorting
                // ordinally, so the expected order does not depend on culture.
                Assert.Equal(new[] { "0.TBA", "AggirPathos.xml", "AggirPathos_ANO.xml", "Recueil_Minutes.txt", "VariablesComplementaires.tra" },
                    archive.EntryFileNames.Where(n => n.StartsWith("data/")).Select(n => n.Substring(5)).OrderBy(n => n, System.StringComparer.Ordinal));
                // The byte-order mark is removed and lines split on either line ending, so the
                // count of 3 holds whichever ending the file uses.
                string[] residents = new StreamReader(archive["data/0.TBA"].OpenReader()).ReadToEnd().TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(3, residents.Length);
                Assert.StartsWith("ANO00000000000001\t1\t", residents[0]);
                // fichier d'un import non réalisé : écrit vide
                Assert.Equal("", new StreamReader(archive["data/Recueil_Minutes.txt"].OpenReader()).ReadToEnd().TrimStart('\uFEFF'));
            }
        }
    }
}
