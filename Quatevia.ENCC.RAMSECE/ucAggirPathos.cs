/*
 * Lets the user choose a file, import it through AggirPathos_Srv and review the control report
 * that comes back. The import handler keeps the returned dsControle. It writes a CSV and an XML
 * copy beside an HTML path built from the establishment's working folder, then turns the XML into
 * HTML with an XSLT stylesheet from the application folder. It also counts blocking and
 * non-blocking error rows to colour the report link and the path box. Load restores the stored
 * import record with id 1 and sets the working folder that later imports build their paths from.
 * Clearing cancels that record, recomputes the transmission step and refreshes the menu.
 */
namespace Quatevia.ENCC.RAMSECE
{
    using Quatevia.ENCC.RamseceBase.COMMON;
    using Quatevia.ENCC.RamseceBase.DOMAINE;
    using Quatevia.ENCC.RamseceBase.IHM;
    using Quatevia.ENCC.RamseceBase.SERVICE;
    using Quatevia.ENCC.RAMSECE.SERVICE;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Xsl;
    using static Quatevia.ENCC.RAMSECE.TableChaines;
    using Message = Quatevia.ENCC.RamseceBase.SERVICE.Message;

    public class ucAggirPathos : ucBase
    {
        private EtapeSrv _srvEtape = new EtapeSrv();
        private AggirPathos_Srv _aggirSrv = new AggirPathos_Srv();
        private OpenFileDialog ofdFichier = new OpenFileDialog();
        private Button btnClear;
        /// <summary>
        /// Report of the last import. It starts as an empty dataset, is replaced by each import in
        /// btnImporter_Click, and is what AfficherRapport passes to the viewer.
        /// </summary>
        private dsControle _dsControle = new dsControle();
        private FichierImportSrv _ficImpSrv = new FichierImportSrv();
        private Label lblTitre;
        private LinkLabel lkbRapport;
        private Button btnImporter;
        private Button btnCheminSauvegarde;
        private TextBox txtEmplacementSauvegarde;
        private Label lblEmplacementFichierSauvegarde;
        private Button button1;
        private LinkLabel linkLabel1;
        private Button button2;
        private Button button3;
        private TextBox textBox1;
        private Label label1;
        private LinkLabel lkbDetailErreur;
        /// <summary>
        /// Working folder of the current establishment, set in Load. The HTML report name is
        /// appended to it, so an import relies on Load having run first.
        /// </summary>
        private string _repTrav;
        /// <summary>
        /// Error counters that are reset and recounted from the report's error table on every
        /// import.
        /// </summary>
        private int _nbErreurnonBloquant;
        private int _nbErreurBloquant;
        private Label label2;
        private Button button4;
        private int _nbligne;
        private Button button5;
        /// <summary>
        /// HTML and CSV report locations shared between the import handler and AfficherRapport.
        /// Each stays null until Load or an import sets it.
        /// </summary>
        private FileInfo _nomFichierHtml;
        private FileInfo _nomFichierExportCSV;
        private IContainer components;

        public ucAggirPathos()
        {
            this.InitializeComponent();
            base.GererEtatModif(this);
        }

        private void btnCheminSauvegarde_Click(object sender, EventArgs e)
        {
            try
            {
                // Pre-fills the dialog with the current path; if the user cancels, the text box
                // keeps its old value.
                this.ofdFichier.FileName = this.txtEmplacementSauvegarde.Text;
                if (this.ofdFichier.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtEmplacementSauvegarde.Text = this.ofdFichier.FileName;
                }
            }
            catch (Exception exception)
            {
                base.AfficherErreur(exception);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is changed unless the user confirms the question.
                if (MessageQuatevia.MessageAsk(Chaine(5642), Chaine(5670)))
                {
                    EtapeSrv srv = new EtapeSrv();
                    // Cancels imported-file record 1 for the import step, which is the same record
                    // id that Load reads back.
                    new FichierImportSrv().AnnulerFichierImporte(1, EnumEtape.C_IMPORT_AGGIR);
                    FichierImportSrv srv2 = new FichierImportSrv();
                    // After the cancel, the transmission step is marked valid only if every import
                    // is still reported OK.
                    if (!srv2.VerifImportToutOk())
                    {
                        srv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
                    }
                    else
                    {
                        srv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, true));
                    }
                    // Refreshes the tree menu so that the changed step state is shown, then resets
                    // the links and the path box to their empty-state look.
                    TreeViewMenu menu = TreeViewMenu.GetInstance();
                    menu.GererAffichageMenu();
                    this.lkbRapport.Text = Chaine(5812);
                    this.lkbRapport.LinkColor = Color.Green;
                    this.lkbDetailErreur.Visible = false;
                    this.lkbRapport.Visible = false;
                    this.txtEmplacementSauvegarde.BackColor = Color.White;
                    this.txtEmplacementSauvegarde.Text = string.Empty;
                }
            }
            catch (Exception exception)
            {
                base.AfficherErreur(exception);
            }
        }

        private void btnImporter_Click(object sender, EventArgs e)
        {
            try
            {
                // With no path entered, the chooser opens. If the path is still empty afterwards,
                // the info exception is caught below and shown instead of running the import.
                if (string.IsNullOrEmpty(this.txtEmplacementSauvegarde.Text))
                {
                    this.btnCheminSauvegarde_Click(this, null);
                    if (string.IsNullOrEmpty(this.txtEmplacementSauvegarde.Text))
                    {
                        throw new QuateviaInfoException(Chaine(5196), Chaine(5238));
                    }
                }
                dsControle rapportSurChargement = null;
                // Wait cursor stays on for the whole import and is restored in finally, even when
                // an error is thrown.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                rapportSurChargement = this._aggirSrv.Importer(this.txtEmplacementSauvegarde.Text);
                this._dsControle = rapportSurChargement;
                // HTML report path is the working folder plus a fixed name, so every import reuses
                // and overwrites the same report files.
                this.NomFichierHtml = new FileInfo(this._repTrav + Chaine(4730));
                // CSV path comes from the lowercased HTML path with one substring replaced.
                // Replace is case-sensitive, so it matches against the lowercased text.
                FileInfo info = new FileInfo(Path.Combine(this.NomFichierHtml.DirectoryName, this.NomFichierHtml.Name.ToLower()).Replace(Chaine(2248), Chaine(2262)));
                this.NomFichierExportCSV = info;
                this._aggirSrv.GenererCSVStandard(rapportSurChargement, info.FullName);
                // Counters are reset first so that a second import does not add to the first one's
                // totals.
                this._nbErreurBloquant = 0;
                this._nbErreurnonBloquant = 0;
                // Each row of the error table is counted by its Bloquant flag. For example, 2
                // blocking and 3 non-blocking rows give 2 and 3, show the detail link and turn the
                // report red.
                foreach (dsControle.ERREURRow row in rapportSurChargement.Tables[Chaine(4778)].Rows)
                {
                    if (row.Bloquant)
                    {
                        this._nbErreurBloquant++;
                    }
                    else
                    {
                        this._nbErreurnonBloquant++;
                    }
                }
                // XML path is derived the same way with another replacement. The dataset is
                // written there and then transformed into the HTML file.
                string fileName = new FileInfo(Path.Combine(this.NomFichierHtml.DirectoryName, this.NomFichierHtml.Name.ToLower()).Replace(Chaine(2248), Chaine(5264))).FullName;
                rapportSurChargement.WriteXml(fileName);
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(Application.StartupPath + Chaine(5276));
                transform.Transform(fileName, this.NomFichierHtml.FullName);
                // Link text takes its counts from the FichierEnControl summary, not from the
                // counters just computed.
                this.lkbRapport.Text = string.Format(Message.LIEN_RAPPORT_ERREUR, rapportSurChargement.FichierEnControl.NbErreurB, rapportSurChargement.FichierEnControl.NbErreurNB);
                this.lkbDetailErreur.Visible = (this._nbErreurBloquant + this._nbErreurnonBloquant) > 0;
                // Any blocking error marks the import not OK and opens the viewer at once. The
                // inner catch shows viewer errors without leaving the handler.
                if (this._nbErreurBloquant > 0)
                {
                    this.lkbRapport.Visible = true;
                    this.lkbRapport.LinkColor = Color.Red;
                    this.txtEmplacementSauvegarde.BackColor = Color.White;
                    rapportSurChargement.FichierEnControl.ImportOK = false;
                    MessageQuatevia.MessageInfo(Chaine(5312), Chaine(5338));
                    try
                    {
                        frmReportView view = new frmReportView();
                        view.ModuleRapport = frmReportView.Module.Aucun;
                        view.DataSetXml = rapportSurChargement;
                        view.Nomfichierhtml = this.NomFichierHtml;
                        view.NomfichierCSVPerso = info;
                        view.NomDataTable = Chaine(4778);
                        view.TitreFenetre = Chaine(5436);
                        view.ShowDialog();
                        view.Dispose();
                    }
                    catch (Exception exception1)
                    {
                        base.AfficherErreur(exception1);
                    }
                }
                else
                {
                    // No blocking error means the import is marked OK, and the path box turns
                    // light green.
                    this.lkbRapport.LinkColor = Color.Green;
                    this.lkbRapport.Visible = true;
                    this.txtEmplacementSauvegarde.BackColor = Color.FromArgb(192, 255, 192);
                    rapportSurChargement.FichierEnControl.ImportOK = true;
                    MessageQuatevia.MessageInfo(Chaine(5312), Chaine(5494));
                }
            }
            catch (Exception exception)
            {
                base.AfficherErreur(exception);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the viewer on the stored dataset and file names. bFichierExist chooses the OuiNon
        /// module over Aucun. If nothing was imported yet, it shows the empty dataset from field
        /// initialisation. Errors go to TraiterErreur rather than AfficherErreur.
        /// </summary>
        public void AfficherRapport(bool bFichierExist)
        {
            try
            {
                frmReportView view = new frmReportView();
                if (bFichierExist)
                {
                    view.ModuleRapport = frmReportView.Module.OuiNon;
                }
                else
                {
                    view.ModuleRapport = frmReportView.Module.Aucun;
                }
                view.DataSetXml = this._dsControle;
                view.Nomfichierhtml = this._nomFichierHtml;
                view.NomfichierCSVPerso = this._nomFichierExportCSV;
                view.NomDataTable = Chaine(4778);
                view.TitreFenetre = Chaine(4794);
                view.ShowDialog();
                view.Dispose();
            }
            catch (Exception exception)
            {
                base.TraiterErreur(exception);
            }
        }

        /// <summary>
        /// Cancelling only clears the global modification flag and reports success.
        /// </summary>
        public override bool AnnulerSaisie()
        {
            Etat.ModifEnCours = false;
            return true;
        }

        /// <summary>
        /// Nothing is edited here, so saving always succeeds.
        /// </summary>
        public override bool EnregistrerSaisie()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Several controls are created hidden. button4 and button5 are wired to
        /// the same handlers as the path and clear buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucAggirPathos));
            this.lblTitre = new Label();
            this.lkbRapport = new LinkLabel();
            this.btnImporter = new Button();
            this.txtEmplacementSauvegarde = new TextBox();
            this.lblEmplacementFichierSauvegarde = new Label();
            this.linkLabel1 = new LinkLabel();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button3 = new Button();
            this.btnClear = new Button();
            this.btnCheminSauvegarde = new Button();
            this.lkbDetailErreur = new LinkLabel();
            this.label2 = new Label();
            this.button4 = new Button();
            this.button5 = new Button();
            base.SuspendLayout();
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new Font(Chaine(2286), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitre.ForeColor = SystemColors.HotTrack;
            this.lblTitre.Location = new Point(5, 2);
            this.lblTitre.Name = Chaine(2330);
            this.lblTitre.Size = new Size(400, 20);
            this.lblTitre.TabIndex = 2;
            this.lblTitre.Text = Chaine(5858);
            this.lkbRapport.ActiveLinkColor = Color.Blue;
            this.lkbRapport.AutoSize = true;
            this.lkbRapport.Font = new Font(Chaine(2286), 9f);
            this.lkbRapport.LinkColor = Color.Green;
            this.lkbRapport.Location = new Point(6, 99);
            this.lkbRapport.Name = Chaine(5958);
            this.lkbRapport.Size = new Size(57, 15);
            this.lkbRapport.TabIndex = 65;
            this.lkbRapport.TabStop = true;
            this.lkbRapport.Text = Chaine(5982);
            this.lkbRapport.Click += new EventHandler(this.lkbRapport_Click);
            this.btnImporter.Location = new Point(658, 96);
            this.btnImporter.Name = Chaine(6004);
            this.btnImporter.Size = new Size(81, 23);
            this.btnImporter.TabIndex = 64;
            this.btnImporter.Text = Chaine(6030);
            this.btnImporter.UseVisualStyleBackColor = true;
            this.btnImporter.Click += new EventHandler(this.btnImporter_Click);
            this.txtEmplacementSauvegarde.Location = new Point(9, 74);
            this.txtEmplacementSauvegarde.Name = Chaine(6056);
            this.txtEmplacementSauvegarde.Size = new Size(644, 20);
            this.txtEmplacementSauvegarde.TabIndex = 62;
            this.lblEmplacementFichierSauvegarde.AutoSize = true;
            this.lblEmplacementFichierSauvegarde.Font = new Font(Chaine(2286), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEmplacementFichierSauvegarde.Location = new Point(6, 55);
            this.lblEmplacementFichierSauvegarde.Name = Chaine(6108);
            this.lblEmplacementFichierSauvegarde.Size = new Size(159, 15);
            this.lblEmplacementFichierSauvegarde.TabIndex = 61;
            this.lblEmplacementFichierSauvegarde.Text = Chaine(6174);
            this.linkLabel1.ActiveLinkColor = Color.Blue;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font(Chaine(2286), 9f);
            this.linkLabel1.LinkColor = Color.Blue;
            this.linkLabel1.Location = new Point(6, 214);
            this.linkLabel1.Name = Chaine(6240);
            this.linkLabel1.Size = new Size(63, 15);
            this.linkLabel1.TabIndex = 71;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = Chaine(6264);
            this.linkLabel1.Visible = false;
            this.button2.Location = new Point(658, 213);
            this.button2.Name = Chaine(6290);
            this.button2.Size = new Size(81, 23);
            this.button2.TabIndex = 70;
            this.button2.Text = Chaine(6308);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.textBox1.Location = new Point(9, 191);
            this.textBox1.Name = Chaine(6328);
            this.textBox1.Size = new Size(644, 20);
            this.textBox1.TabIndex = 68;
            this.textBox1.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font(Chaine(2286), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(6, 172);
            this.label1.Name = Chaine(4450);
            this.label1.Size = new Size(337, 15);
            this.label1.TabIndex = 67;
            this.label1.Text = Chaine(6348);
            this.label1.Visible = false;
            this.button1.Image = (Image) resources.GetObject(Chaine(6480));
            this.button1.Location = new Point(700, 175);
            this.button1.Name = Chaine(6510);
            this.button1.Size = new Size(38, 36);
            this.button1.TabIndex = 72;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button3.Image = (Image) resources.GetObject(Chaine(6528));
            this.button3.Location = new Point(659, 175);
            this.button3.Name = Chaine(6558);
            this.button3.Size = new Size(38, 36);
            this.button3.TabIndex = 69;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.btnClear.Image = (Image) resources.GetObject(Chaine(6576));
            this.btnClear.Location = new Point(700, 58);
            this.btnClear.Name = Chaine(6608);
            this.btnClear.Size = new Size(38, 36);
            this.btnClear.TabIndex = 66;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnCheminSauvegarde.Image = (Image) resources.GetObject(Chaine(6628));
            this.btnCheminSauvegarde.Location = new Point(659, 58);
            this.btnCheminSauvegarde.Name = Chaine(6682);
            this.btnCheminSauvegarde.Size = new Size(38, 36);
            this.btnCheminSauvegarde.TabIndex = 63;
            this.btnCheminSauvegarde.UseVisualStyleBackColor = true;
            this.btnCheminSauvegarde.Click += new EventHandler(this.btnCheminSauvegarde_Click);
            this.lkbDetailErreur.ActiveLinkColor = Color.Blue;
            this.lkbDetailErreur.AutoSize = true;
            this.lkbDetailErreur.Font = new Font(Chaine(2286), 9f);
            this.lkbDetailErreur.LinkColor = Color.Blue;
            this.lkbDetailErreur.Location = new Point(6, 129);
            this.lkbDetailErreur.Name = Chaine(6724);
            this.lkbDetailErreur.Size = new Size(104, 15);
            this.lkbDetailErreur.TabIndex = 75;
            this.lkbDetailErreur.TabStop = true;
            this.lkbDetailErreur.Text = Chaine(6758);
            this.lkbDetailErreur.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkbDetailErreur_LinkClicked);
            this.label2.AutoSize = true;
            this.label2.Font = new Font(Chaine(2286), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(6, 55);
            this.label2.Name = Chaine(4370);
            this.label2.Size = new Size(159, 15);
            this.label2.TabIndex = 61;
            this.label2.Text = Chaine(6174);
            this.button4.Image = (Image) resources.GetObject(Chaine(6798));
            this.button4.Location = new Point(659, 58);
            this.button4.Name = Chaine(6828);
            this.button4.Size = new Size(38, 36);
            this.button4.TabIndex = 63;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.btnCheminSauvegarde_Click);
            this.button5.Image = (Image) resources.GetObject(Chaine(6846));
            this.button5.Location = new Point(700, 58);
            this.button5.Name = Chaine(6876);
            this.button5.Size = new Size(38, 36);
            this.button5.TabIndex = 66;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.btnClear_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lkbDetailErreur);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.linkLabel1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button5);
            base.Controls.Add(this.btnClear);
            base.Controls.Add(this.lkbRapport);
            base.Controls.Add(this.btnImporter);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.btnCheminSauvegarde);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtEmplacementSauvegarde);
            base.Controls.Add(this.lblEmplacementFichierSauvegarde);
            base.Controls.Add(this.lblTitre);
            base.Name = Chaine(6894);
            base.Size = new Size(920, 705);
            base.Load += new EventHandler(this.ucAggirPathos_Load);
            base.Enter += new EventHandler(this.ucAggirPathos_Enter);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs each time the control gains focus. It rebuilds the title and adds the quarter when
        /// an establishment is selected.
        /// </summary>
        private void ucAggirPathos_Enter(object sender, EventArgs e)
        {
            try
            {
                this.lblTitre.Text = Chaine(4856);
                if (Etat.EtabEnCours != null)
                {
                    this.lblTitre.Text = this.lblTitre.Text + Chaine(1946) + Etat.EtabEnCours.TrimestreAffichage;
                }
                // When the import step is not visible, an error is shown. The text gets an extra
                // part when the establishment identification step is not valid.
                if (!this._srvEtape.RecupererVisibilite(EnumEtape.C_IMPORT_AGGIR))
                {
                    string message = Chaine(4928);
                    if (!this._srvEtape.RecupererEtape(EnumEtape.A_IDENT_ETAB).Valide)
                    {
                        message = message + Chaine(5122);
                    }
                    MessageQuatevia.MessageError(Chaine(2208), message);
                }
            }
            catch (Exception exception)
            {
                base.AfficherErreur(exception);
            }
        }

        private void ucAggirPathos_Load(object sender, EventArgs e)
        {
            try
            {
                // Reloads imported-file record 1 so the screen reflects the last import, including
                // its stored error counts.
                FichierImport fi = this._ficImpSrv.RecupererFichierImportParId(1);
                this.txtEmplacementSauvegarde.Text = fi.CheminFichier;
                // EtabEnCours is dereferenced without a null check here, unlike in the Enter
                // handler.
                this._repTrav = Etat.EtabEnCours.CheminFichiers;
                // A stored path means an earlier import exists, so the links and colours are
                // restored from the stored counts.
                if (this.txtEmplacementSauvegarde.Text != string.Empty)
                {
                    this.lkbRapport.Visible = true;
                    this.lkbDetailErreur.Visible = (fi.NbErreurB + fi.NbErreurNB) > 0;
                    if (fi.NbErreurB > 0)
                    {
                        this.lkbRapport.LinkColor = Color.Red;
                        this.txtEmplacementSauvegarde.BackColor = Color.White;
                    }
                    else
                    {
                        this.lkbRapport.LinkColor = Color.Green;
                        this.txtEmplacementSauvegarde.BackColor = Color.FromArgb(192, 255, 192);
                    }
                    // A record that is not OK yet has no blocking errors hides both links, because
                    // there is no report to show for it.
                    if (!fi.ImportOK && (fi.NbErreurB == 0))
                    {
                        this.lkbRapport.Visible = false;
                        this.lkbDetailErreur.Visible = false;
                    }
                    this.lkbRapport.Text = string.Format(Message.LIEN_RAPPORT_ERREUR, fi.NbErreurB, fi.NbErreurNB);
                    this.NomFichierHtml = new FileInfo(this._repTrav + Chaine(4730));
                }
                else
                {
                    this.lkbRapport.Visible = false;
                    this.lkbDetailErreur.Visible = false;
                }
            }
            catch (Exception exception)
            {
                base.AfficherErreur(exception);
            }
        }

        private void lkbDetailErreur_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Detail file path is the establishment folder, then an app setting value, then the
            // service's file name. It is handed to the shell, which opens it with the associated
            // program.
            string fileToOpen = Etat.EtabEnCours.CheminEtablissement + ConfigurationManager.AppSettings[Chaine(5830)] + this._aggirSrv.NomFichierDetailErreurs;
            if (fileToOpen != string.Empty)
            {
                System.Diagnostics.Process.Start(fileToOpen);
            }
        }

        private void lkbRapport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The viewer opens only when a path is set; otherwise an information message is
                // shown.
                if (!string.IsNullOrEmpty(this.txtEmplacementSauvegarde.Text))
                {
                    this.AfficherRapport(true);
                }
                else
                {
                    MessageQuatevia.MessageInfo(Chaine(5238), Chaine(5562));
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public FileInfo NomFichierExportCSV
        {
            get
            {
                return this._nomFichierExportCSV;
            }
            set
            {
                this._nomFichierExportCSV = value;
            }
        }

        public FileInfo NomFichierHtml
        {
            get
            {
                return this._nomFichierHtml;
            }
            set
            {
                this._nomFichierHtml = value;
            }
        }
    }
}
