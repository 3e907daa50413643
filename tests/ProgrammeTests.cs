/*
 * Exercises program start-up: the main window frmMain built from the Menu resource, the
 * Paramétrage dialog that switches the working directory, the fatal error log, and the ctlversion
 * command run as a separate mono process. The window tests point XDG_DATA_HOME at a fresh folder
 * from Outils.NouveauDossierTravail so the application's data starts empty. They restore the old
 * value in finally so later tests see the original environment. Menu state is read from the
 * TreeViewMenu singleton, where a node counts as enabled when its ForeColor is not
 * SystemColors.GrayText.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Démarrage du programme : fenêtre principale et son menu, signature de contrôle (ctlversion)
    /// </summary>
    public class ProgrammeTests
    {
        [Fact]
        public void FenetrePrincipale_liste_les_cinq_ecrans_seul_l_etablissement_actif_sur_une_base_neuve()
        {
            // Saved so the finally block can put it back; a null value there unsets the variable
            // again.
            string ancienXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Outils.NouveauDossierTravail());
            try
            {
                // The menu string is looked up in the program assembly's resources, reached
                // through the frmMain type so no assembly path is hard-coded.
                string menu = new ResourceManager("Quatevia.ENCC.RAMSECE.Properties.Resources", typeof(frmMain).Assembly).GetString("Menu");
                // The window is disposed before BoitesDeMessage, so message boxes raised while the
                // form closes are still handled by it.
                using (new BoitesDeMessage())
                using (frmMain fenetre = new frmMain(menu))
                {
                    fenetre.Show();
                    // Pumps pending window messages so the form's load and show handlers have run
                    // before the menu is inspected.
                    Application.DoEvents();

                    TreeNode[] noeuds = TreeViewMenu.GetInstance().Nodes.Cast<TreeNode>().ToArray();
                    Assert.Equal(new[] { "ucEtablissements", "ucResidents", "ucAggirPathos", "ucRecueilVariableCompl", "ucTransmissionEPop" }, noeuds.Select(n => n.Name));
                    // On a fresh base only the first screen, ucEtablissements, is enabled and the
                    // other four stay grey.
                    Assert.Equal(new[] { true, false, false, false, false }, noeuds.Select(n => n.ForeColor != SystemColors.GrayText));
                    Assert.Equal(Etat.RepTravailDefaut, Etat.CheminTravail);
                    // While the window is open ParamSrv reports the current Windows user name;
                    // after Close it reports an empty string.
                    Assert.Equal(System.Security.Principal.WindowsIdentity.GetCurrent().Name, new ParamSrv().ObtenirUtilEnCours());

                    fenetre.Close();
                    Assert.Equal("", new ParamSrv().ObtenirUtilEnCours());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", ancienXdg);
            }
        }

        [Fact]
        public void Parametrage_un_autre_repertoire_de_travail_recharge_l_etablissement_et_le_menu()
        {
            string ancienXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Outils.NouveauDossierTravail());
            try
            {
                // Imports residents for a T2 establishment first, so the working directory already
                // holds an establishment; its path is kept to switch back to it later.
                Outils.ResidentsImportes("T2");
                string dossierEtab = Etat.CheminTravail;
                string menu = new ResourceManager("Quatevia.ENCC.RAMSECE.Properties.Resources", typeof(frmMain).Assembly).GetString("Menu");
                using (BoitesDeMessage boites = new BoitesDeMessage())
                using (frmMain fenetre = new frmMain(menu))
                {
                    fenetre.Show();
                    Application.DoEvents();
                    // The Paramétrage item is found by name in the form's MenuStrip; Single throws
                    // if the form has no MenuStrip or several.
                    ToolStripMenuItem parametrage = (ToolStripMenuItem)fenetre.Controls.OfType<MenuStrip>().Single().Items["paramétrageToolStripMenuItem"];
                    // Changes the working directory through the settings dialog and returns the
                    // enabled state of each menu node afterwards.
                    Func<string, bool[]> changerDossier = dossier =>
                    {
                        // Saisie is set before the click so that, when the dialog opens, the
                        // handler fills txtRepTravail and queues a click on btnEnregistrer;
                        // BeginInvoke defers that click until the dialog's own message loop runs
                        // it.
                        boites.Saisie = f =>
                        {
                            f.Controls.Find("txtRepTravail", true)[0].Text = dossier;
                            f.BeginInvoke((Action)((Button)f.Controls.Find("btnEnregistrer", true)[0]).PerformClick);
                        };
                        parametrage.PerformClick();
                        Application.DoEvents();
                        return TreeViewMenu.GetInstance().Nodes.Cast<TreeNode>().Select(n => n.ForeColor != SystemColors.GrayText).ToArray();
                    };

                    // Going back to the imported establishment enables the first four screens
                    // while transmission stays grey, and the window title shows the
                    // establishment's FINESS.
                    Assert.Equal(new[] { true, true, true, true, false }, changerDossier(dossierEtab));
                    Assert.Contains(Outils.FINESS_VALIDE, fenetre.Text);

                    // The vide subfolder holds no establishment, so the menu returns to the
                    // fresh-base state and the resident import step is hidden.
                    Assert.Equal(new[] { true, false, false, false, false }, changerDossier(Path.Combine(dossierEtab, "vide")));
                    Assert.False(new EtapeSrv().RecupererVisibilite(RamseceBase.DOMAINE.EnumEtape.B_IMPORT_RESID));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", ancienXdg);
            }
        }

        [Fact]
        public void Le_journal_des_erreurs_est_ecrit_dans_le_dossier_du_mois()
        {
            // The GUID makes the message unique, so finding it in the log proves this call wrote
            // it.
            string message = "Journal " + Guid.NewGuid().ToString("N");
            Quatevia.ENCC.RamseceBase.COMMON.LogManager.fatal(message);

            // The log sits under the roaming application data folder in a year folder and a
            // two-digit month folder, for example 03 for March.
            string journal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quatevia", "Logs", "RAMSECE",
                DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString("00"), "QuateviaLogErreur.log");
            // FileShare.ReadWrite lets the file be opened while the logger may still hold it open
            // for writing.
            using (StreamReader lecteur = new StreamReader(new FileStream(journal, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(message, lecteur.ReadToEnd());
            }
        }

        /// <summary>
        /// Runs Quatevia.ENCC.RAMSECE.exe under mono with the ctlversion argument in the given
        /// folder. It fails the test if the process runs past 120000 ms or exits non-zero, with
        /// stderr as the failure message, and returns the first line written to Dat/chkversion.txt.
        /// </summary>
        private static string Ctlversion(string dossier)
        {
            using (Process programme = Process.Start(new ProcessStartInfo("mono", "Quatevia.ENCC.RAMSECE.exe ctlversion") { WorkingDirectory = dossier, UseShellExecute = false, RedirectStandardError = true }))
            {
                // Stderr is read to the end before WaitForExit, so a child that fills the
                // redirected pipe cannot block while the test waits for it.
                string erreurs = programme.StandardError.ReadToEnd();
                Assert.True(programme.WaitForExit(120000));
                Assert.True(programme.ExitCode == 0, erreurs);
            }
            return File.ReadAllLines(Path.Combine(dossier, "Dat", "chkversion.txt"))[0];
        }

        [Fact]
        public void Ctlversion_signe_les_fichiers_du_programme_et_change_avec_eux()
        {
            // Copies every .dll, .exe and .config from the test binaries into an empty folder,
            // with a Dat subfolder for the output, so the files being signed can be altered
            // without touching the build.
            string dossier = Outils.NouveauDossierTravail();
            string binaires = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string fichier in Directory.GetFiles(binaires).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
            {
                File.Copy(fichier, Path.Combine(dossier, Path.GetFileName(fichier)));
            }
            Directory.CreateDirectory(Path.Combine(dossier, "Dat"));

            string signature = Ctlversion(dossier);
            // The signature is 40 uppercase hexadecimal characters and stays the same on a second
            // run over unchanged files.
            Assert.Matches("^[0-9A-F]{40}$", signature);
            Assert.Equal(signature, Ctlversion(dossier));

            // Appending a space to log4net.dll leaves the signature unchanged, while the same
            // change to Quatevia.ENCC.RamseceBase.dll alters it, so only some of the copied files
            // are signed.
            File.AppendAllText(Path.Combine(dossier, "log4net.dll"), " ");
            Assert.Equal(signature, Ctlversion(dossier));

            File.AppendAllText(Path.Combine(dossier, "Quatevia.ENCC.RamseceBase.dll"), " ");
            Assert.NotEqual(signature, Ctlversion(dossier));
        }
    }
}
