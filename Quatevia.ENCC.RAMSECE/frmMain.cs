using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Quatevia.ENCC.RAMSECE.Properties ;

using Quatevia.ENCC.RamseceBase.COMMON ;
using Quatevia.ENCC.RamseceBase.DOMAINE ;
using Quatevia.ENCC.RamseceBase.IHM ;
using Quatevia.ENCC.RamseceBase.SERVICE ;
using Quatevia.ePMSI ;
using Quatevia.Outils.Forms ;

namespace Quatevia.ENCC.RAMSECE
{
    public class frmMain : frmMainBase
    {
        private System.ComponentModel.IContainer components;

        #region INITIALISATIONS

        //==================  constructeurs ===============================

        public frmMain()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Program uses this constructor with Resources.Menu; the parameterless one serves only to
        /// call CalcCtlVersion.
        /// </summary>
        public frmMain(String menuXML)
            : base(menuXML)
        {
            InitializeComponent();
        }

        //==================  InitBaseEtab  ===============================
        #region INITBASEETAB

        public override string CalcCtlVersion(string environnementPMSI)
        {
            string nomLogiciel = "";
            try
            {
                // Name of the entry assembly's manifest module, used to locate the executable and
                // its .CONFIG file in the startup folder.
                nomLogiciel = System.Reflection.Assembly.GetEntryAssembly().ManifestModule.Name;
                // A non-empty environnementPMSI short-circuits the calculation: its upper-cased
                // value is returned and no file is read, e.g. "abc" gives "ABC".
                if (!String.IsNullOrEmpty(environnementPMSI))
                {
                    return environnementPMSI.ToUpper();
                }
                else
                {
                    // This list decides which files feed the signature, so the content of
                    // Dat\chkversion.txt, produced with the ctlversion argument, has to come from
                    // the same list.
                    return ControlIntegrite.CalculVersion(new string[] {
                    Application.StartupPath + @"\" + nomLogiciel,
                    Application.StartupPath + @"\" + nomLogiciel + ".CONFIG",
                    Application.StartupPath + @"\" + @"Quatevia.ePMSI.dll",
                    Application.StartupPath + @"\" + @"Quatevia.ENCC.RAMSECE.SERVICE.dll",
                    Application.StartupPath + @"\" + @"Quatevia.ENCC.RamseceBase.dll",
                    Application.StartupPath + @"\" + @"Quatevia.ENCC.RamseceBase.IHM.dll",
                    Application.StartupPath + @"\" + @"Quatevia.ENCC.RamseceBase.SERVICE.dll",
                    Application.StartupPath + @"\" + @"Quatevia.ENCC.GEODE.ResourcesManager.dll"
                    }) ;
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a prefixed message, keeping the original exception
                // as InnerException.
                throw new Exception("Erreur calcul version des programmes : " + ex.Message, ex);
            }
            finally
            {
            }
        }

        public override void InitBaseEtab()
        {
            try
            {
                // The version reconciliation runs before the step tables are created; an exception
                // from either goes to TraiterErreur instead of propagating.
                GererVersion();
                //création des tables sql étape
                new EtapeSrv().CreationTableEtape();
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }
        public void GererVersion()
        {
            SpeechBalloon balloonBox = null;
            try
            {
                //version entière de l'exe format 0.0.0.0
                Version versionSrc = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                //attention (5.P.2) = 5.2 = 5.2.0.0 = (5.0.2) == 5.0.0.2
                Version versionEnr;
                ParamSrv paramSrv = new ParamSrv();
                // An empty value or "Old" is handled as a fresh database: the current version is
                // recorded and no migration step runs.
                string sVerEnr = paramSrv.ObtenirVersionLogiciel();
                if (String.IsNullOrEmpty(sVerEnr) || sVerEnr == "Old")
                {
                    paramSrv.EnregistrerVersionLogiciel(versionSrc.ToString());
                    return;
                }

                // The Version constructor throws on a string that is not dotted numeric; that
                // exception lands in the catch below like any other.
                versionEnr = new Version(sVerEnr);
                if (versionEnr > versionSrc)
                {
                    string sMes = "La version du programme est supérieure à celle de la base : " + versionEnr.ToString() + " / " + versionSrc.ToString();
                    MessageQuatevia.MessageError(this.Text, sMes);
                    this.Close();
                    throw new QuateviaException(sMes, this.Text);
                }

                if (versionEnr <= new Version("3.0.0.0"))
                {
                    FichierImportSrv fichierImportSrv = new FichierImportSrv();
                    EtapeSrv etapeSrv = new EtapeSrv();
                    // The step is validated only if it is not valid yet and import record 1
                    // reports ImportOK with at least one line.
                    if (etapeSrv.RecupererEtape(EnumEtape.C_IMPORT_AGGIR).Valide == false)
                    {
                        if (fichierImportSrv.RecupererFichierImportParId(1).ImportOK && fichierImportSrv.RecupererFichierImportParId(1).NbLignes > 0)
                        {
                            etapeSrv.ValiderEtape(EnumEtape.C_IMPORT_AGGIR);
                        }
                    }
                }
                paramSrv.EnregistrerVersionLogiciel(versionSrc.ToString());
            }
            catch (Exception ex)
            {
                // Every failure in the method, including the version rejection above, calls
                // AnnulerTransaction on Etat.BaseEtab before the error is reported.
                Etat.BaseEtab.AnnulerTransaction();
                TraiterErreur(ex);
            }
            finally
            {
                // The cursor is reset whether the reconciliation succeeded or failed.
                this.Cursor = Cursors.Default;
                if (balloonBox != null) balloonBox.Close();
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }

        #endregion
    }
}
