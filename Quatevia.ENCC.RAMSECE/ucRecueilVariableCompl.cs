/*
 * A user control that imports and checks the file described by import record 2 through an embedded
 * ucImportFichier. The constructor copies that record's titles into the import control and points
 * its HTML report and error-details files to the current establishment's file folder. It also
 * hands the control ImporterFichierVarCompl as the method to call on import. On entering, the
 * control shows its title with the trimester and warns when the D_FICHIER step is not visible. The
 * callback runs the service's control on the chosen file and passes the resulting dsControle to
 * the import control. It also writes a CSV next to the HTML report, or clears DsControle on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Quatevia.ENCC.RamseceBase.COMMON ;
using Quatevia.ENCC.RamseceBase.DOMAINE ;
using Quatevia.ENCC.RamseceBase.IHM ;
using Quatevia.ENCC.RamseceBase.SERVICE ;

namespace Quatevia.ENCC.RAMSECE
{
    public class ucRecueilVariableCompl : ucBase
    {
        #region Attributs
        FichierImportSrv _ficImpSrv = new FichierImportSrv();
        /// <summary>
        /// Result of the latest successful control call; on failure it keeps its previous value,
        /// and only the import control's DsControle is cleared.
        /// </summary>
        private dsControle _ctrlVarCompl; 
        private SERVICE.RecueilVariableCompl_Srv _srvRecueilVarComp = new SERVICE.RecueilVariableCompl_Srv();
        private EtapeSrv _srvEtape = new EtapeSrv();
        /// <summary>
        /// D_FICHIER is also the EtapeEnCours the designer sets on the import control.
        /// </summary>
        private EnumEtape _etapeEnCours = EnumEtape.D_FICHIER;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitre;
        private Quatevia.ENCC.RamseceBase.IHM.ucImportFichier fImpRecueilVariableCompl;
        #endregion Attributs

        #region Constructeur
        public ucRecueilVariableCompl()
        {
            InitializeComponent();

            try
            {
                FichierImport ficImpRecueilVarCompl = _ficImpSrv.RecupererFichierImportParId(2);
                fImpRecueilVariableCompl.TitreFichier = ficImpRecueilVarCompl.TitreFichier;
                fImpRecueilVariableCompl.TitreRapport = "Réception du fichier - " + ficImpRecueilVarCompl.Id;
                // The paths are built by plain concatenation, so Etat.EtabEnCours.CheminFichiers
                // must end with a directory separator.
                fImpRecueilVariableCompl.NomFichierHtml = new FileInfo(Etat.EtabEnCours.CheminFichiers + @"Module_ControleVariablesComplementaires_Rapport.html");
                // The import control calls this method when an import is triggered; the method
                // reads the chosen path from CheminTextBox.
                fImpRecueilVariableCompl.MethodeImportation = ImporterFichierVarCompl;
                fImpRecueilVariableCompl.NomFichierDetailsErreurs = new FileInfo(Etat.EtabEnCours.CheminFichiers + _srvRecueilVarComp.NomFichierDetailErreurs);
                fImpRecueilVariableCompl.FicImport = ficImpRecueilVarCompl;
                fImpRecueilVariableCompl.TitreRapport = ficImpRecueilVarCompl.TitreFichier;
            }
            catch (Exception ex)
            {
                // Any failure, for example no current establishment, is reported, and the import
                // control stays configured only up to the failing step.
                TraiterErreur(ex);
            }
        }

        #endregion

        #region Events
        private void ucRecueilVariableCompl_Load(object sender, EventArgs e)
        {
        }
        private void ucRecueilVariableCompl_Enter(object sender, EventArgs e)
        {
            try
            {
                lblTitre.Text = "Import fichier récueil variables complémentaires";

                if (Etat.EtabEnCours != null)
                {
                    // The trimester is appended only when an establishment is selected.
                    lblTitre.Text = lblTitre.Text + " - Trimestre : " + Etat.EtabEnCours.TrimestreAffichage;
                }

                // When the D_FICHIER step is not visible, the user gets a message listing files
                // still to import; the control itself stays usable.
                if (!_srvEtape.RecupererVisibilite(_etapeEnCours))
                {
                    string mesSup = "Veuillez importer les fichiers suivant :" + Environment.NewLine + Environment.NewLine;
                    IList<FichierImport> listFichiers = new FichierImportSrv().RecupererListeFichier_AImporter();
                    foreach (FichierImport fichier in listFichiers)
                    {
                        // Identification des fichiers qui doivent être importés au préalable
                        if (fichier.Id == 0 && (!fichier.ImportOK))
                            mesSup = mesSup + "  " + fichier.TitreFichier + Environment.NewLine;
                    }
                    MessageQuatevia.MessageError("Importation impossible", mesSup);
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }  
        }
        #endregion

        #region Callback
        public delegate void DelegImportFichierMethode();
        private void ImporterFichierVarCompl()
        {
            try
            {
                // A new service instance checks the file at the path currently shown in the import
                // control.
                _ctrlVarCompl = new SERVICE.RecueilVariableCompl_Srv().ControleFichierRecueilVarCompl(fImpRecueilVariableCompl.CheminTextBox);

                fImpRecueilVariableCompl.DsControle = _ctrlVarCompl;

                // The CSV sits beside the HTML report: a report
                // "Module_ControleVariablesComplementaires_Rapport.html" becomes lower-case, then
                // "_rapport.html" is replaced, giving
                // "module_controlevariablescomplementaires_Module_ControleVariablesComplementaires_RapportOrigine.csv".
                fImpRecueilVariableCompl.NomFichierExportCSV = new FileInfo(Path.Combine(fImpRecueilVariableCompl.NomFichierHtml.DirectoryName, fImpRecueilVariableCompl.NomFichierHtml.Name.ToLower()).Replace("_rapport.html", "_Module_ControleVariablesComplementaires_RapportOrigine.csv"));
                new SERVICE.RecueilVariableCompl_Srv().GenererCSVStandard(_ctrlVarCompl, fImpRecueilVariableCompl.NomFichierExportCSV.FullName);
            }
            catch (Exception ex)
            {
                // On réinitialise le dsControle pour empêcher la validation d'une étape
                fImpRecueilVariableCompl.DsControle = null;
                // The error is reported only after DsControle is cleared, so the failed import
                // leaves no result for the step to use.
                TraiterErreur(ex);
            }
        }

        #endregion

        #region Dispose code généré automatique

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        ///</summary>
        ///<param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created container; only managed disposal releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Composant Windows Form
        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRecueilVariableCompl));
            this.lblTitre = new System.Windows.Forms.Label();
            this.fImpRecueilVariableCompl = new Quatevia.ENCC.RamseceBase.IHM.ucImportFichier();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitre.Location = new System.Drawing.Point(15, 23);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(412, 20);
            this.lblTitre.TabIndex = 3;
            this.lblTitre.Text = "Import fichier récueil variables complémentaires";
            // 
            // fImpRecueilVariableCompl
            // 
            this.fImpRecueilVariableCompl.BtEnregistrerVisible = true;
            this.fImpRecueilVariableCompl.CheminTextBox = "";
            this.fImpRecueilVariableCompl.EtapeEnCours = Quatevia.ENCC.RamseceBase.DOMAINE.EnumEtape.D_FICHIER;
            this.fImpRecueilVariableCompl.FichierObligatoire = false;
            this.fImpRecueilVariableCompl.FicImport = null;
            this.fImpRecueilVariableCompl.Location = new System.Drawing.Point(19, 98);
            this.fImpRecueilVariableCompl.MethodeImportation = null;
            this.fImpRecueilVariableCompl.Name = "fImpRecueilVariableCompl";
            this.fImpRecueilVariableCompl.NomFichierExportCSV = null;
            this.fImpRecueilVariableCompl.NomFichierHtml = null;
            this.fImpRecueilVariableCompl.Size = new System.Drawing.Size(739, 99);
            this.fImpRecueilVariableCompl.TabIndex = 83;
            this.fImpRecueilVariableCompl.TitreRapport = null;
            // 
            // ucRecueilVariableCompl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fImpRecueilVariableCompl);
            this.Controls.Add(this.lblTitre);
            this.Name = "ucRecueilVariableCompl";
            this.Size = new System.Drawing.Size(799, 277);
            this.Enter += new System.EventHandler(this.ucRecueilVariableCompl_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
