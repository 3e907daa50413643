/*
 * Starts the WinForms application after an integrity check of its installed binaries. Launched
 * with the single argument "ctlversion", it writes the current signature from
 * frmMain.CalcCtlVersion to Dat\chkversion.txt and exits. Otherwise, outside a debugger, it
 * compares that file's first line with a freshly computed signature and stops with an error
 * message if they differ. It then runs the main form built from the Menu resource, unless
 * Etat.ConflitUtilisateur is true.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Quatevia.ENCC.RAMSECE.Properties;

using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RAMSECE
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Etat.ChampPMSI = Quatevia.ENCC.RamseceBase.DOMAINE.champPMSI.RAMSECE; ;  //RamseceBase déclare les tables en fonction de cette constante !!
            Etat.ANNEE_EN_COURS = 2018;
            StreamReader sr = null;
            // The trailing backslash is trimmed before one is appended, so a root folder "C:\"
            // gives "C:\" rather than "C:\\".
            string repPath = new FileInfo(Application.ExecutablePath).DirectoryName.TrimEnd('\\') + @"\";

            //calcul à partir des dll de la version
            if (args.Length == 1 && args[0].ToLower() == "ctlversion")
            {
                // The file is overwritten and written in the system default encoding, the same
                // encoding the startup check reads it with.
                StreamWriter swChkV = new StreamWriter(repPath + @"Dat\chkversion.txt", false, Encoding.Default);
                swChkV.WriteLine(new frmMain().CalcCtlVersion(""));
                swChkV.Close();
                return;
            }

            // With a debugger attached the signature check is skipped, so locally rebuilt binaries
            // start even when the file no longer matches.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                sr = new StreamReader(repPath + @"Dat\chkversion.txt", Encoding.Default);
                // Only the first line is compared; a different or missing line (null) ends Main
                // before any form is shown.
                if (sr.ReadLine() != new frmMain().CalcCtlVersion(""))
                {
                    MessageQuatevia.MessageError("La signature du fichier de contrôle est erronée.", "Contactez l'Administrateur");
                    return;
                }

                if (sr != null) sr.Close();
            }

            // When Etat.ConflitUtilisateur is true, Main returns without showing any window.
            if (Etat.ConflitUtilisateur == false)
            {
                try
                {
                    Application.Run(new frmMain(Quatevia.ENCC.RAMSECE.Properties.Resources.Menu));
                }
                catch (AccessViolationException)
                {
                    //Pour pouvoir utiliser les FCT unmanagées, vous devez intégrer cette exception dans le slution.config
                    //<legacyCorruptedStateExceptionsPolicy enabled="true" />
                }
                catch (Exception ex)
                {
                    // Any other exception escaping the message loop is logged as fatal and shown;
                    // Main then returns and the process ends.
                    LogManager.fatal(ex.ToString());
                    Quatevia.Outils.Forms.frmBase.MontrerErreur(ex);
                }
            }
        }
    }
}
