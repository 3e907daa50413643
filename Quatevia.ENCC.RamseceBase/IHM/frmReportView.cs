/*
 * Shows an import report in a read-only grid and lets the user open the HTML report or the CSV
 * file with the program the system associates with each. Callers set the module, dataset, file
 * paths and table name before the form is shown. The Load handler may then reload the dataset from
 * the saved XML, picks the table to display and enables each button only when its file exists.
 * Exceptions raised while loading or opening are shown through AfficherErreur.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Quatevia.Outils.Forms;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// Fenêtre du rapport d'import : la table du rapport, et l'ouverture du rapport HTML et du fichier CSV
    /// </summary>
    public class frmReportView : frmBase
    {
        /// <summary>
        /// Origine du rapport : FichierDefini et ResidentRapport relisent le rapport déjà enregistré (XML à côté du HTML, nom en minuscules)
        /// </summary>
        public enum Module { FichierDefini, Erreur, ResidentRapport, ResidentSynthese, Aucun, OuiNon }

        #region Membres
        /// <summary>
        /// Defaults to Aucun, so the saved XML is reread only when a caller chooses FichierDefini
        /// or ResidentRapport.
        /// </summary>
        private Module _moduleRapport = Module.Aucun;
        private DataSet _dataSetXml;
        private FileInfo _nomfichierhtml;
        private FileInfo _nomfichierCSVPerso;
        private string _nomDataTable;
        #endregion

        #region Constructeurs / Destructeurs
        public frmReportView()
        {
            InitializeComponent();
        }
        #endregion

        #region Accesseurs
        public Module ModuleRapport
        {
            get { return _moduleRapport; }
            set { _moduleRapport = value; }
        }
        public DataSet DataSetXml
        {
            get { return _dataSetXml; }
            set { _dataSetXml = value; }
        }
        public FileInfo Nomfichierhtml
        {
            get { return _nomfichierhtml; }
            set { _nomfichierhtml = value; }
        }
        public FileInfo NomfichierCSVPerso
        {
            get { return _nomfichierCSVPerso; }
            set { _nomfichierCSVPerso = value; }
        }
        public string NomDataTable
        {
            get { return _nomDataTable; }
            set { _nomDataTable = value; }
        }
        public string TitreFenetre
        {
            get { return Text; }
            set { Text = value; }
        }
        #endregion

        #region Evènements
        private void frmReportView_Load(object sender, EventArgs e)
        {
            try
            {
                // Rereading needs both the HTML path, to locate the XML beside it, and an existing
                // dataset to fill. Otherwise the dataset is shown as the caller built it.
                if ((_moduleRapport == Module.FichierDefini || _moduleRapport == Module.ResidentRapport) && _nomfichierhtml != null && _dataSetXml != null)
                {
                    // Example: Import.Errors.HTML becomes import.errors.html, then import.html,
                    // then import.xml in the same folder. Lowercasing first lets the replacements
                    // match whatever the case of the name.
                    string fichierXml = Path.Combine(_nomfichierhtml.DirectoryName, _nomfichierhtml.Name.ToLower().Replace(".errors.html", ".html").Replace(".html", ".xml"));
                    if (File.Exists(fichierXml))
                    {
                        // Clearing first drops the rows the caller loaded, so ReadXml does not
                        // merge the saved rows on top of them.
                        _dataSetXml.Clear();
                        _dataSetXml.ReadXml(fichierXml);
                    }
                }
                // If the table name is missing, or the dataset has no table by that name, the grid
                // is left unbound and no error is raised.
                if (_dataSetXml != null && _nomDataTable != null && _dataSetXml.Tables.Contains(_nomDataTable))
                {
                    DataTable table = _dataSetXml.Tables[_nomDataTable];
                    // table du rapport vide : les erreurs du contrôle, comme le rapport HTML
                    if (table.Rows.Count == 0 && _dataSetXml.Tables.Contains("ERREUR"))
                    {
                        table = _dataSetXml.Tables["ERREUR"];
                    }
                    grRapport.DataSource = table;
                }
                // Button states are computed once, at load. A file deleted after that is still
                // passed to Ouvrir, whose catch reports the failure.
                btnHtml.Enabled = _nomfichierhtml != null && File.Exists(_nomfichierhtml.FullName);
                btnCsv.Enabled = _nomfichierCSVPerso != null && File.Exists(_nomfichierCSVPerso.FullName);
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        private void btnHtml_Click(object sender, EventArgs e)
        {
            Ouvrir(_nomfichierhtml);
        }

        private void btnCsv_Click(object sender, EventArgs e)
        {
            Ouvrir(_nomfichierCSVPerso);
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ouvrir(FileInfo fichier)
        {
            try
            {
                // Starting a file path opens it with its associated program. Because the buttons
                // are disabled when their file is null or missing, this runs only for a path that
                // existed at load.
                Process.Start(fichier.FullName);
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
        private DataGridView grRapport;
        private Button btnHtml;
        private Button btnCsv;
        private Button btnFermer;
        private FlowLayoutPanel pnlBoutons;

        private void InitializeComponent()
        {
            this.grRapport = new System.Windows.Forms.DataGridView();
            this.pnlBoutons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFermer = new System.Windows.Forms.Button();
            this.btnCsv = new System.Windows.Forms.Button();
            this.btnHtml = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grRapport)).BeginInit();
            this.pnlBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grRapport
            // 
            this.grRapport.AllowUserToAddRows = false;
            this.grRapport.AllowUserToDeleteRows = false;
            this.grRapport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grRapport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grRapport.Name = "grRapport";
            this.grRapport.ReadOnly = true;
            this.grRapport.TabIndex = 0;
            // 
            // pnlBoutons
            // 
            this.pnlBoutons.Controls.Add(this.btnFermer);
            this.pnlBoutons.Controls.Add(this.btnCsv);
            this.pnlBoutons.Controls.Add(this.btnHtml);
            this.pnlBoutons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBoutons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlBoutons.Name = "pnlBoutons";
            this.pnlBoutons.Size = new System.Drawing.Size(800, 36);
            this.pnlBoutons.TabIndex = 1;
            // 
            // btnFermer
            // 
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(120, 26);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // btnCsv
            // 
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(160, 26);
            this.btnCsv.TabIndex = 1;
            this.btnCsv.Text = "Ouvrir le fichier CSV";
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // btnHtml
            // 
            this.btnHtml.Name = "btnHtml";
            this.btnHtml.Size = new System.Drawing.Size(160, 26);
            this.btnHtml.TabIndex = 0;
            this.btnHtml.Text = "Ouvrir le rapport HTML";
            this.btnHtml.Click += new System.EventHandler(this.btnHtml_Click);
            // 
            // frmReportView
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.grRapport);
            this.Controls.Add(this.pnlBoutons);
            this.Name = "frmReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rapport";
            this.Load += new System.EventHandler(this.frmReportView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grRapport)).EndInit();
            this.pnlBoutons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
