/*
 * Shows the residents imported for the current establishment and quarter, and drives their import
 * from a file. On entry, ChargerEcran selects the quarter stored on Etat.EtabEnCours and binds the
 * list from Resident_Srv to the grid; InitialiserColonnes builds the grid's columns once, in the
 * constructor. Importing runs Resident_Srv.Importer, writes CSV, XML and HTML error reports in the
 * working folder _repTrav, then colours the path box and report link by whether blocking errors
 * were found. Changing the quarter saves it on the establishment and reloads the list and the
 * import status; _chargementEcran stops a selection made by code from being saved. Printing goes
 * through a PrintDocument whose BeginPrint resets the paging state that PrintPage then consumes
 * page by page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Xsl;

using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Message = Quatevia.ENCC.RamseceBase.SERVICE.Message;


namespace Quatevia.ENCC.RAMSECE
{
    /// <summary>
    /// Uc de gestion des résidents
    /// </summary>
    public partial class ucResidents : ucBase
    {
        /// <summary>
        /// Grid columns are created here but only configured and added to grResidents by
        /// InitialiserColonnes; ChargerListeResident later toggles the visibility of the two RA
        /// columns.
        /// </summary>
        private DataGridViewTextBoxColumn colIdInterne = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colNumFP = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colNumRA1 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colNumRA3 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colDateNaiss = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colAge = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn colSexe = new DataGridViewTextBoxColumn();

        /// <summary>
        /// Shared by the print preview and any print started from it; its BeginPrint and PrintPage
        /// handlers are wired in the constructor.
        /// </summary>
        private PrintDocument pd = new PrintDocument();
        /// <summary>
        /// These are parallel lists with one entry per visible column, in grid order: the left x
        /// position and the printed width. PrintPage fills them on the first page and reuses them
        /// on every following page.
        /// </summary>
        ArrayList arrColumnLefts = new ArrayList();
        ArrayList arrColumnWidths = new ArrayList();

        #region Champs privées
        //Déclaration de booléen
        private bool _chargementEcran;

        // déclaration des services
        private Resident_Srv _residentSrv = new Resident_Srv();
        private EtablissementSrv _etabsrv = new EtablissementSrv();
        private QuateviaList<Resident> _listeResident;
        private FichierImportSrv _ficImpSrv = new FichierImportSrv();
        /// <summary>
        /// Counts of non-blocking and blocking error rows, recomputed from the returned dataset on
        /// each import.
        /// </summary>
        private int _nbErreurnonBloquant;
        private int _nbErreurBloquant;
        /// <summary>
        /// Working folder of the current establishment, used as the directory for the HTML, CSV and
        /// XML report files.
        /// </summary>
        private string _repTrav;

        // état de l'impression
        private bool bFirstPage;
        /// <summary>
        /// Paging state shared between pd_BeginPrint, which resets it, and pd_PrintPage, which
        /// advances it across calls; iRow is the next grid row to print.
        /// </summary>
        private bool bNewPage;
        private int iCount;
        private int iCellHeight;
        private int iTotalWidth;
        private StringFormat strFormat;
        private int iHeaderHeight;
        private int iRow;

        /// <summary>
        /// Its ERREUR table is used mainly for its table name; AfficherRapport also hands this
        /// instance to the report viewer.
        /// </summary>
        private dsControle _dsControle = new dsControle();
        private OpenFileDialog ofdFichier = new OpenFileDialog();
        private EtapeSrv _srvEtape = new EtapeSrv();
        private FileInfo _nomFichierHtml;
        private FileInfo _nomFichierExportCSV;
        #endregion

        /// <summary>
        /// Path of the HTML error report: set on load, on quarter change and on import, and passed
        /// to the report viewer.
        /// </summary>
        public FileInfo NomFichierHtml
        {
            get { return _nomFichierHtml; }
            set { _nomFichierHtml = value; }
        }

        public FileInfo NomFichierExportCSV
        {
            get { return _nomFichierExportCSV; }
            set { _nomFichierExportCSV = value; }
        }


        /// <summary>
        /// Constructeur.
        /// </summary>
        public ucResidents()
        {
            InitializeComponent();

            //Abonnement à l'évènement Print de "DataGridView"
            pd.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);

            // GererEtatModif comes from ucBase and receives this control; the next line detaches
            // controle_Validated from the quarter combo, because quarter changes are handled in
            // cbTrimestre_SelectedIndexChanged.
            base.GererEtatModif(this);
            cbTrimestre.Validated -= new System.EventHandler(controle_Validated);

            // The items are added in quarter order, so item index n-1 stands for quarter n;
            // ChargerEcran relies on this when it maps the stored quarter to SelectedIndex.
            cbTrimestre.Items.Add(Resident_Srv.Trimestre_1);
            cbTrimestre.Items.Add(Resident_Srv.Trimestre_2);
            cbTrimestre.Items.Add(Resident_Srv.Trimestre_3);
            cbTrimestre.Items.Add(Resident_Srv.Trimestre_4);

            // This runs after InitializeComponent, so the designer's grid exists; the designer
            // adds no columns to it.
            InitialiserColonnes();
        }


        private void ucResidents_Load(object sender, EventArgs e)
        {
            // The import record with id 0 supplies the last imported file path, its blocking
            // (NbErreurB) and non-blocking (NbErreurNB) error counts and the ImportOK flag.
            FichierImport fich = _ficImpSrv.RecupererFichierImportParId(0);
            txtFichierResident.Text = fich.CheminFichier;
            _repTrav = Etat.EtabEnCours.CheminFichiers;
            if (txtFichierResident.Text != string.Empty)
            {
                lkbRapport.Visible = true;
                // The detail link appears only if there was at least one error of either kind.
                lkbDetailErreur.Visible = ((fich.NbErreurB + fich.NbErreurNB) > 0);
                if (fich.NbErreurB > 0)
                {
                    // Any blocking error shows a red link and a white path box; otherwise the link
                    // is green and the box light green.
                    lkbRapport.LinkColor = Color.Red;
                    txtFichierResident.BackColor = Color.White;
                }
                else
                {
                    lkbRapport.LinkColor = Color.Green;
                    txtFichierResident.BackColor = Color.FromArgb(192, 255, 192);
                }
                // An import that is not marked OK and has no blocking error hides both links, so
                // the report only shows for a successful import or one that failed on blocking
                // errors.
                if (!fich.ImportOK && fich.NbErreurB == 0)
                {
                    lkbRapport.Visible = false;
                    lkbDetailErreur.Visible = false;
                }
                lkbRapport.Text = string.Format(Message.LIEN_RAPPORT_ERREUR, fich.NbErreurB, fich.NbErreurNB);
                // The HTML report sits at a fixed name in the working folder, the same name
                // btnImporter_Click writes to.
                NomFichierHtml = new FileInfo(_repTrav + "\\Residents.errors.html");
            }
            else
            {
                lkbRapport.Visible = false;
                lkbDetailErreur.Visible = false;
            }
        }

        private void ucResidents_Enter(object sender, EventArgs e)
        {
            try
            {
                // When the resident-import step is not available, the message lists the missing
                // prerequisites; only the establishment identification step is checked. The screen
                // still loads afterwards.
                if (!_srvEtape.RecupererVisibilite(EnumEtape.B_IMPORT_RESID))
                {
                    string messagevalidData = "Les données suivantes sont absentes ou incorrectes :";
                    if (!_srvEtape.RecupererEtape(EnumEtape.A_IDENT_ETAB).Valide)
                        messagevalidData += "\r\n  - L'établissement ";

                    MessageQuatevia.MessageError("Fonction indisponible", messagevalidData);
                }
                ChargerEcran();
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        public override void ChargerEcran()
        {
            try
            {
                // The flag stays raised while SelectedIndex is set, so the SelectedIndexChanged
                // that this triggers does not write the quarter back to the establishment.
                this._chargementEcran = true;
                //Chargement du combo
                int iTrimestrePos = 0;
                // A stored quarter such as "T3" becomes 3 - 1 = 2, the third combo item; any value
                // not starting with "T" falls back to index 0, the first quarter.
                if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.Trimestre.StartsWith("T"))
                    iTrimestrePos = Convert.ToInt32(Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.Trimestre.Replace("T", "")) - 1;
                cbTrimestre.SelectedIndex = iTrimestrePos;
                ChargerListeResident();
                this._chargementEcran = false;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        private void ChargerListeResident()
        {
            try
            {
                // The current sort column and direction are read before rebinding and reapplied
                // after it; with no prior sort, the grid sorts ascending on column 0, which is the
                // resident identifier.
                _listeResident = _residentSrv.ObtenirListeResident();
                ListSortDirection srtOrder = ListSortDirection.Ascending;
                if (grResidents.SortOrder == SortOrder.Descending)
                {
                    srtOrder = ListSortDirection.Descending;
                }

                int sortcolumn = 0;
                if (grResidents.SortedColumn != null)
                {
                    sortcolumn = grResidents.SortedColumn.Index;
                }
                
                // Automatic column generation is turned off so that only the columns from
                // InitialiserColonnes appear; they bind to the list items through their
                // DataPropertyName.
                grResidents.AutoGenerateColumns = false;
                grResidents.DataSource = _listeResident;
                grResidents.Refresh();
                grResidents.Sort(grResidents.Columns[sortcolumn], srtOrder);

                // The group box title carries the record count, for example "Liste des résidents
                // (42 enregistrements)".
                gbListe.Text = @"Liste des résidents (" + _listeResident.Count + " enregistrements)"; 

                bool bShow = false;
                colNumRA1.Visible = bShow;
                colNumRA3.Visible = !bShow;
                if (bShow)
                    lblInfoListResid.Text = @"Le n° RA 1 calculé à partir du NIR fourni.";
                else
                    lblInfoListResid.Text = @"Le n° RA 3 calculé à partir du NIR fourni par le responsable de la convention, à partir des SLL ou par appariement.";
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        /// <summary>
        /// When bFichierExist is true it opens the detailed report module, otherwise the summary.
        /// The dialog is modal and disposed once it closes.
        /// </summary>
        public void AfficherRapport(bool bFichierExist)
        {
            try
            {
                frmReportView ov = new frmReportView();
                if (bFichierExist)
                    ov.ModuleRapport = frmReportView.Module.ResidentRapport;
                else
                    ov.ModuleRapport = frmReportView.Module.ResidentSynthese;
                ov.DataSetXml = this._dsControle;
                ov.Nomfichierhtml = NomFichierHtml;
                ov.NomfichierCSVPerso = NomFichierExportCSV;
                ov.NomDataTable = _dsControle.ERREUR.TableName;
                ov.TitreFenetre = @"Rapport de l'importation des données : "; 
                ov.ShowDialog();
                ov.Dispose();
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        private void cbTrimestre_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The quarter code is the Resident_Srv.Trimestre prefix followed by the digit left
                // after removing "Trimestre " from the item text; the task strips the prefix again
                // to pass that digit as a number.
                string trimestre = Quatevia.ENCC.RAMSECE.SERVICE.Resident_Srv.Trimestre + cbTrimestre.Text.Replace("Trimestre ", "");
                // The version check on the main form runs on a separate task, and it is started on
                // every selection change, including the one made during ChargerEcran.
                Task task2 = new Task(() => ((Quatevia.ENCC.RamseceBase.IHM.frmMainBase)ParentForm).ControlerVersionDispo(Convert.ToInt16(trimestre.Replace(Quatevia.ENCC.RAMSECE.SERVICE.Resident_Srv.Trimestre, ""))));
                task2.Start();
                if (!_chargementEcran)
                {
                    // The establishment is saved only when the chosen quarter differs from the one
                    // it already holds.
                    if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.Trimestre != trimestre)
                    {
                        // Etat.EtabEnCours is assigned twice: first a new object that has the same
                        // FINESS_Geo and the new quarter, then the previous object with its
                        // quarter updated. The final value is the original object carrying the new
                        // quarter.
                        Etablissement newEtab = new Etablissement();
                        newEtab.FINESS_Geo = Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.FINESS_Geo;
                        newEtab.Trimestre = trimestre;

                        Etablissement etabtmp = Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours;
                        Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours = newEtab;
                        etabtmp.Trimestre = trimestre;
                        Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours = etabtmp;

                        _etabsrv.Enregistrer(Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours);

                        // After saving, the menu, the window title, the resident list and the
                        // import status are all refreshed for the new quarter.
                        Quatevia.ENCC.RamseceBase.IHM.TreeViewMenu.GetInstance().GererAffichageMenu();

                        ((frmMainBase)ParentForm).MAJ_InfoTitre();
                        ChargerListeResident();

                        // This repeats ucResidents_Load's status display for the newly selected
                        // quarter, but also resets the path box to white when no file is recorded.
                        FichierImport fich = _ficImpSrv.RecupererFichierImportParId(0);
                        txtFichierResident.Text = fich.CheminFichier;
                        _repTrav = Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.CheminFichiers;
                        if (txtFichierResident.Text != string.Empty)
                        {
                            lkbRapport.Visible = true;
                            lkbDetailErreur.Visible = ((fich.NbErreurB + fich.NbErreurNB) > 0);
                            if (fich.NbErreurB > 0)
                            {
                                lkbRapport.LinkColor = Color.Red;
                                txtFichierResident.BackColor = Color.White;
                            }
                            else
                            {
                                lkbRapport.LinkColor = Color.Green;
                                txtFichierResident.BackColor = Color.FromArgb(192, 255, 192);
                            }
                            if (!fich.ImportOK && fich.NbErreurB == 0)
                            {
                                lkbRapport.Visible = false;
                                lkbDetailErreur.Visible = false;
                            }
                            lkbRapport.Text = string.Format(Message.LIEN_RAPPORT_ERREUR, fich.NbErreurB, fich.NbErreurNB);
                            NomFichierHtml = new FileInfo(_repTrav + "\\Residents.errors.html");
                        }
                        else
                        {
                            lkbRapport.Visible = false;
                            lkbDetailErreur.Visible = false;
                            txtFichierResident.BackColor = Color.White;
                        }
                    }
                    // The quarter change is handled here, so the pending-modification flag is
                    // cleared.
                    Etat.ModifEnCours = false;
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        private void btnCheminFichier_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens on the current path, and the text box changes only if the user
                // confirms with OK.
                ofdFichier.FileName = txtFichierResident.Text;
                if (ofdFichier.ShowDialog(this) == DialogResult.OK)
                {
                    txtFichierResident.Text = ofdFichier.FileName;
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }

        }

        private void btnImporter_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path first opens the file dialog. If the path is still empty, the
                // exception thrown below is caught by this method's handler and shown through
                // AfficherErreur.
                if (string.IsNullOrEmpty(txtFichierResident.Text))
                {
                    btnCheminFichier_Click(this, null);

                    if (string.IsNullOrEmpty(txtFichierResident.Text))
                        throw new QuateviaInfoException(Message.QUESTION_SELECT_PATH_RESIDENT, "L'importation a été annulée car aucun chemin n'est renseigné.");
                }

                dsControle dsfrm = null;
                Cursor.Current = Cursors.WaitCursor;
                // Importer returns a dsControle dataset whose ERREUR rows describe each error
                // found in the file.
                dsfrm = this._residentSrv.Importer(txtFichierResident.Text);
                NomFichierHtml = new FileInfo(_repTrav + "\\Residents.errors.html");
                // The report files are derived from the HTML name: "Residents.errors.html" is
                // lowercased, then gives "residents.errorsCSV.csv" here and "residents.xml" below,
                // all in the same folder.
                FileInfo file = new FileInfo(Path.Combine(NomFichierHtml.DirectoryName, NomFichierHtml.Name.ToLower()).Replace(".errors.html", ".errorsCSV.csv"));
                _residentSrv.GenererCSVStandard(dsfrm, file.FullName);

                _nbErreurBloquant = 0;
                _nbErreurnonBloquant = 0;
                // Each error row counts once, as blocking or non-blocking according to its
                // Bloquant flag; for example, 2 blocking and 5 non-blocking rows give 2 and 5.
                foreach (dsControle.ERREURRow r in dsfrm.Tables[_dsControle.ERREUR.TableName].Rows)
                {
                    if (r.Bloquant)
                        _nbErreurBloquant += 1;
                    else
                        _nbErreurnonBloquant += 1;
                }

                // The dataset is written as XML, and then the gestErreur.xsl template under the
                // application folder turns it into the HTML report.
                string XmlNameTmp = new FileInfo(Path.Combine(NomFichierHtml.DirectoryName, NomFichierHtml.Name.ToLower()).Replace(".errors.html", ".xml")).FullName;
                dsfrm.WriteXml(XmlNameTmp);
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(Application.StartupPath + @"\Template\gestErreur.xsl");
                xslt.Transform(XmlNameTmp, NomFichierHtml.FullName);
                // The link text takes its counts from the dataset's FichierEnControl record, while
                // the detail link's visibility uses the counts just tallied.
                lkbRapport.Text = string.Format(Message.LIEN_RAPPORT_ERREUR, dsfrm.FichierEnControl.NbErreurB, dsfrm.FichierEnControl.NbErreurNB);
                lkbDetailErreur.Visible = (_nbErreurBloquant + _nbErreurnonBloquant) > 0;
                // Blocking errors mark the import as not OK, warn the user and open the summary
                // report on this import's dataset and CSV file. A failure in that dialog is shown
                // without undoing the import status.
                if (_nbErreurBloquant > 0)
                {
                    lkbRapport.Visible = true;
                    lkbRapport.LinkColor = Color.Red;
                    txtFichierResident.BackColor = Color.White;
                    dsfrm.FichierEnControl.ImportOK = false;
                    Quatevia.ENCC.RamseceBase.COMMON.MessageQuatevia.MessageInfo("Anomalies détectées", "L'import ne peut être abouti car il existe des anomalies bloquantes sur les données importées. Veuillez les corriger dans votre fichier et recommencer la procédure.");
                    try
                    {
                        frmReportView ov = new frmReportView();
                        ov.ModuleRapport = frmReportView.Module.ResidentSynthese;
                        ov.DataSetXml = dsfrm;
                        ov.Nomfichierhtml = NomFichierHtml;
                        ov.NomfichierCSVPerso = file;
                        ov.NomDataTable = _dsControle.ERREUR.TableName;
                        ov.TitreFenetre = @"Rapport de l'import des données : ";
                        ov.ShowDialog();
                        ov.Dispose();
                    }
                    catch (Exception ex)
                    {
                        AfficherErreur(ex);
                    }

                }
                else
                {
                    // With no blocking error, the import is marked OK, even when non-blocking
                    // errors exist.
                    lkbRapport.LinkColor = Color.Green;
                    lkbRapport.Visible = true;
                    txtFichierResident.BackColor = Color.FromArgb(192, 255, 192);
                    dsfrm.FichierEnControl.ImportOK = true;
                    MessageQuatevia.MessageInfo("Anomalies détectées", "L'import a été parfaitement réalisé et aucune erreur a été constatée.");
                }

                // The list is reloaded after either outcome, keeping the current sort.
                ChargerListeResident();
            }
            catch (Exception exc)
            {
                AfficherErreur(exc);
            }
            finally
            {
                // The wait cursor set before the import is restored here whether the import
                // succeeded or threw.
                Cursor.Current = Cursors.Default;
            }
        }

        private void lkbRapport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The detailed report opens only when a file path is present; otherwise an
                // information message is shown.
                if (!string.IsNullOrEmpty(txtFichierResident.Text))
                    AfficherRapport(true);
                else
                    MessageQuatevia.MessageInfo("Import", "Aucun fichier à visualiser.");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Once confirmed, the resident step is invalidated through the service, the list
                // is reloaded, and the links and path box go back to the same state as when no
                // file is recorded.
                if (MessageQuatevia.MessageAsk("Suppresion", "Etes-vous sûr de vouloir supprimer le chemin d'accès et les données importées relatif ?"))
                {
                    _residentSrv.ValidationEtapeResident(false);
                    ChargerListeResident();
                    lkbRapport.Text = string.Empty;
                    lkbRapport.LinkColor = Color.Green;
                    lkbRapport.Visible = false;
                    lkbDetailErreur.Visible = false;
                    txtFichierResident.BackColor = Color.White;
                    txtFichierResident.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        private void InitialiserColonnes()
        {
            try
            {
                //Pour éviter le doublon des colonnes, la première fois on initialise les colonnes
                if (grResidents.Columns.Count > 1)
                    return;

                // Each column's Name and DataPropertyName share the same Resident_Srv constant, so
                // the column can be found by that name and binds to that property of Resident.
                // Columns are added in the order identifier, RA1, RA3, FP, birth date, age, sex.
                this.colIdInterne.DataPropertyName = Resident_Srv.IdInterne;
                this.colIdInterne.HeaderText = "Identifiant du résident";
                this.colIdInterne.Name = Resident_Srv.IdInterne;
                this.colIdInterne.ReadOnly = true;
                this.colIdInterne.Width = 300;
                grResidents.Columns.Add(colIdInterne);

                this.colNumRA1.DataPropertyName = Resident_Srv.N_RA1; 
                this.colNumRA1.HeaderText = Resident_Srv.N_RA1; 
                this.colNumRA1.Name = Resident_Srv.N_RA1; 
                this.colNumRA1.ReadOnly = true;
                this.colNumRA1.Width = 110;
                this.colNumRA1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grResidents.Columns.Add(colNumRA1);

                this.colNumRA3.DataPropertyName = Resident_Srv.N_RA3;
                this.colNumRA3.HeaderText = Resident_Srv.N_RA3;
                this.colNumRA3.Name = Resident_Srv.N_RA3;
                this.colNumRA3.ReadOnly = true;
                this.colNumRA3.Width = 110;
                this.colNumRA3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grResidents.Columns.Add(colNumRA3);

                this.colNumFP.DataPropertyName = Resident_Srv.N_FP;
                this.colNumFP.HeaderText = "N° FP calculé";
                this.colNumFP.Name = Resident_Srv.N_FP;
                this.colNumFP.ReadOnly = true;
                this.colNumFP.Width = 100;
                this.colNumFP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grResidents.Columns.Add(colNumFP);
                
                this.colDateNaiss.DataPropertyName = Resident_Srv.DateNaiss;
                this.colDateNaiss.HeaderText = "Date de naissance";
                this.colDateNaiss.Name = Resident_Srv.DateNaiss;
                this.colDateNaiss.ReadOnly = true;
                this.colDateNaiss.Width = 85;
                this.colDateNaiss.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grResidents.Columns.Add(colDateNaiss);

                this.colAge.DataPropertyName = Resident_Srv.Age;
                this.colAge.HeaderText = Resident_Srv.Age;
                this.colAge.Name = Resident_Srv.Age;
                this.colAge.ReadOnly = true;
                this.colAge.Width = 50;
                this.colAge.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grResidents.Columns.Add(colAge);

                this.colSexe.DataPropertyName = Resident_Srv.Sexe;
                this.colSexe.HeaderText = Resident_Srv.Sexe;
                this.colSexe.Name = Resident_Srv.Sexe;
                this.colSexe.ReadOnly = true;
                this.colSexe.Width = 50;
                this.colSexe.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grResidents.Columns.Add(colSexe);
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        private void lkbSynthErreur_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The path is plain concatenation of the establishment folder, the
            // repExportSynthErreur app setting and the service's file name, with no separator
            // added, and it is opened by Process.Start.
            Process.Start(Quatevia.ENCC.RamseceBase.SERVICE.Etat.EtabEnCours.CheminEtablissement + ConfigurationManager.AppSettings["repExportSynthErreur"] + _residentSrv.FichierDetailErreurs);
        }

        private void btnImprimer_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview renders through pd, so pd_BeginPrint runs first and resets the
                // paging state before any page is drawn.
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                ppd.Document = this.pd;
                ppd.ShowDialog();
                ppd.Dispose();
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Header and cell text is left-aligned, vertically centred and cut with an
                // ellipsis when it is too wide for its column.
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight = 0;
                iCount = 0;
                bFirstPage = true;
                bNewPage = true;

                // Calculating Total Widths
                iTotalWidth = 0;
                // Only visible columns count. With RA1 hidden, for example, the total is
                // 300+110+100+85+50+50 = 695.
                foreach (DataGridViewColumn dgvGridCol in grResidents.Columns)
                {
                    if (!dgvGridCol.Visible) continue;
                    iTotalWidth += dgvGridCol.Width;
                }
                iRow = 0;
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }
        
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                //For the first page to print set the cell width and header height
                if (bFirstPage)
                {
                    // The first expression reduces to the column width, so each visible column
                    // prints at floor(width × margin width / total width). For example, 300 × 650
                    // / 695 = 280.57 gives 280.
                    foreach (DataGridViewColumn GridCol in grResidents.Columns)
                    {
                        if (!GridCol.Visible) continue;
                        double fDouble = (Convert.ToDouble(GridCol.Width) / Convert.ToDouble(iTotalWidth) * Convert.ToDouble(iTotalWidth));

                        iTmpWidth = Convert.ToInt32(Math.Floor(Convert.ToDouble(fDouble * (Convert.ToDouble(e.MarginBounds.Width) / Convert.ToDouble(iTotalWidth)))));

                        // This is reassigned for every column, so the header height used on all
                        // pages is the one measured for the last visible column, plus 11.
                        iHeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmpWidth).Height + 11;

                        // Save width and height of headers
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }

                // Loop till all the grid rows not get printed
                while (iRow <= grResidents.Rows.Count - 1)
                {
                    // Row height in print is the grid row height plus 5; the local counter below
                    // indexes the per-column lists, which hold visible columns only.
                    DataGridViewRow GridRow = grResidents.Rows[iRow];
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;

                    // Check whether the current page settings allows more rows to print
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        // The header is drawn at the top of each page: a grey-filled,
                        // black-bordered box per visible column with its header text. The rows
                        // then start just below it.
                        if (bNewPage)
                        {
                            // Draw Columns
                            iTopMargin = e.MarginBounds.Top;
                            foreach (DataGridViewColumn GridCol in grResidents.Columns)
                            {
                                if (!GridCol.Visible) continue;
                                e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle(Convert.ToInt32(arrColumnLefts[iCount]), iTopMargin,
                                    Convert.ToInt32(arrColumnWidths[iCount]), iHeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(arrColumnLefts[iCount]), iTopMargin,
                                    Convert.ToInt32(arrColumnWidths[iCount]), iHeaderHeight));

                                using (SolidBrush pinceau = new SolidBrush(GridCol.InheritedStyle.ForeColor))
                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, pinceau,
                                    new RectangleF(Convert.ToInt32(arrColumnLefts[iCount]), iTopMargin, Convert.ToInt32(arrColumnWidths[iCount]),
                                    iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;

                        // Draw Columns Contents                
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            // Hidden columns are skipped so that the counter stays aligned with
                            // arrColumnLefts and arrColumnWidths. Null cell values leave an empty
                            // bordered box.
                            if (!Cel.OwningColumn.Visible) continue;
                            if (Cel.Value != null)
                            {
                                using (SolidBrush pinceau = new SolidBrush(Cel.InheritedStyle.ForeColor))
                                e.Graphics.DrawString(Cel.Value.ToString(), Cel.InheritedStyle.Font, pinceau,
                                    new RectangleF(Convert.ToInt32(arrColumnLefts[iCount]), iTopMargin, 
                                    Convert.ToInt32(arrColumnWidths[iCount]), iCellHeight), strFormat);
                            }

                            //Drawing Cells Borders 
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(arrColumnLefts[iCount]), iTopMargin,
                                        Convert.ToInt32(arrColumnWidths[iCount]), iCellHeight));

                            iCount++;
                        }
                    }
                    // iRow keeps its value across PrintPage calls, so each page continues from the
                    // first row not yet printed.
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                //If more lines exist, print another page.
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }
    }
}
