namespace Quatevia.ENCC.RamseceBase.IHM
{
    #region ImportationDonnees

    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Quatevia.ENCC.RamseceBase.COMMON;
    using Quatevia.ENCC.RamseceBase.DAL;
    using Quatevia.ENCC.RamseceBase.DOMAINE;
    using Quatevia.ENCC.RamseceBase.SERVICE;
    using Message = Quatevia.ENCC.RamseceBase.SERVICE.Message;

    #endregion ImportationDonnees


    /// <summary>
    /// Contrôle de l'import de fichier
    /// </summary>
    public partial class ucImportFichier : Quatevia.ENCC.RamseceBase.IHM.ucBase
    {
        #region ConstructeursPublics

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ucImportFichier()
        {
            this.InitializeComponent();
        }

        #endregion ConstructeursPublics

        #region CHAMPS

        /// <summary>
        /// Délégué de la méthode d'importation
        /// </summary>
        public delegate void DelegImportation();

        /// <summary>
        /// Nom de la methode contenant le code relatif a l'importation du fichier
        /// </summary>
        private DelegImportation _methodeImportation;

        /// <summary>
        /// Nom de la méthode pour libérer les options
        /// </summary>
        private DelegImportation _methodeLibererOptions;

        /// <summary>
        /// Dataset Controle
        /// </summary>
        private dsControle _dsControle = new dsControle();

        /// <summary>
        /// Nom du fichier Html
        /// </summary>
        private FileInfo _nomFichierHtml;

        /// <summary>
        /// Nom du fichier export CSV
        /// </summary>
        private FileInfo _nomFichierExportCSV;

        /// <summary>
        /// Nom du fichier pour les détails des erreurs
        /// </summary>
        private FileInfo _nomFichierDetailsErreurs;

        /// <summary>
        /// Titre du rapport
        /// </summary>
        private string _titreRapport;

        /// <summary>
        /// Si vrai le fichier est obligatoire
        /// </summary>
        private bool _fichierObligatoire;

        /// <summary>
        /// Si vrai le bouton enregister est visible
        /// </summary>
        private bool _btEnregistrerVisible = true;

        /// <summary>
        /// Etape en cours correspondant au fichier
        /// </summary>
        private EnumEtape _etapeEnCours = EnumEtape.D_FICHIER;

        /// <summary>
        /// Fichier Import
        /// </summary>
        private FichierImport _fiImport;

        #endregion CHAMPS

        #region EVENEMENTS

        /// <summary>
        /// Evenement permettant la prise en charge de l'intitialisation du contrôle
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void ucImportFichier_Load(object sender, EventArgs e)
        {
            // Links are shown only for a FichierImport that carries a path. With no object or an
            // empty path, both links are hidden.
            if (this._fiImport != null && !string.IsNullOrEmpty(this._fiImport.CheminFichier))
            {           
                // Le lien du rapport doit être visible
                this.lkbRapport.Visible = true;
                // The detail link appears when there is at least one error of either kind. The
                // report link turns red only for blocking errors.
                this.lkbDetailErreur.Visible = (this._fiImport.NbErreurB + this._fiImport.NbErreurNB) > 0;


                if (this._fiImport.NbErreurB > 0)
                {
                    // On affiche le lien en rouge
                    this.LkbRapportColor = System.Drawing.Color.Red;
                }
                
                // Si l'importation est correcte, on affiche le fichier en vert
                if (this._fiImport.ImportOK)
                {
                    // On affiche la textbox en vert
                    txtFichierImport.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                }

                // If the import was not successful and there are no blocking errors, both links
                // are hidden. This overrides the visibility set above.
                if (!this._fiImport.ImportOK && this._fiImport.NbErreurB == 0)
                {
                    this.lkbRapport.Visible = false;
                    this.lkbDetailErreur.Visible = false;
                }
                
                // On affiche le nombre d'erreur bloquantes et non bloquantes decelees
                this.TitrelkbRapport = string.Format(Message.LIEN_RAPPORT_ERREUR, this._fiImport.NbErreurB, this._fiImport.NbErreurNB);

                // Le chemin et fichier se trouvent dans la zone texte
                this.CheminTextBox = this._fiImport.CheminFichier;
            }
            else
            {
                // Il n'ya aucun fichier, on cache donc les liens
                this.lkbRapport.Visible = false;
                this.lkbDetailErreur.Visible = false;
            }

            // These run on every load, whether or not a file is present, so the mandatory marker
            // and the save button always follow their flags.
            this.GererAffichageObligatoire();

            this.GererAffichageBtEnregistrer();
        }


        /// <summary>
        /// Evenement enter du controle import
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void ucImportFichier_Enter(object sender, EventArgs e)
        {
        }

        #endregion EVENEMENTS

        #region METHODES

        #region MisEnFormeEstetique

        /// <summary>
        /// Permet de gerer l'affichage du pictogramme, du message et placer au bon endroit 
        ///  par rapport au label titre en fonction de l'obligation de remplissage du fichier
        /// </summary>
        private void GererAffichageObligatoire()
        {
            if (this._fichierObligatoire)
            {
                this.imgOblig.Visible = true;
                // The icon sits just after the title label's preferred width, and the text sits 22
                // pixels further right. For example, a width of 120 puts the icon at x=120 and the
                // label at x=142. Y positions are kept.
                this.imgOblig.Location = new System.Drawing.Point(this.lblTitreFichier.PreferredWidth, this.imgOblig.Location.Y);
                this.lblOblig.Location = new System.Drawing.Point(this.lblTitreFichier.PreferredWidth + 22, this.lblOblig.Location.Y);
                this.InfoBulle.SetToolTip(this.imgOblig, Quatevia.ENCC.RamseceBase.SERVICE.Message.INFO_FICHIER_OBLIGATOIRE);
                this.lblOblig.Visible = true;
            }  
            else
            {
                this.imgOblig.Visible = false;
                this.lblOblig.Visible = false;
            }
        }
        #endregion MisEnFormeEstetique


        #region Import

        /// <summary>
        /// Evenement permettant de selectionner le fichier a importer
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        public void btnSelectFichier_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ofdImport.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The path changes only on OK. Cancelling the dialog leaves the existing text
                    // untouched.
                    this.txtFichierImport.Text = this.ofdImport.FileName;
                }
            }
            catch (Exception exception)
            {
                // Dialog errors are shown to the user here and do not reach GererImportFichier.
                this.AfficherErreur(exception);
            }
        }

        /// <summary>
        /// Evenement pour l'import du fichier
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void btnImporter_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                this.GererImportFichier();
            }
            catch (Exception exception)
            {
                this.AfficherErreur(exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// Permet de vérifier les contraintes application pour l'import du fichier
        /// puis de procder à son import
        /// </summary>
        public void GererImportFichier()
        {
            try
            {
                // When no path is entered, this call only opens the file dialog and never imports.
                // Even if the user picks a file, the import runs on the next call. The exception
                // is raised only if the dialog leaves the path empty.
                if (string.IsNullOrEmpty(this.CheminTextBox))
                {
                    // Null EventArgs are passed because the handler does not read its arguments.
                    this.btnSelectFichier_Click(this, null);
                    
                    if (string.IsNullOrEmpty(this.CheminTextBox))
                    {
                        throw new QuateviaInfoException(Quatevia.ENCC.RamseceBase.SERVICE.Message.ERREUR_FICHIER_IMPORT_INTROUVABLE, "GererImportFichier");
                    }
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                    stopWatch.Start();

                    // Cleared before each run so results from an earlier import are not shown
                    // again. GererAffichageApresImportation does nothing when DsControle or its
                    // FichierEnControl is null after the delegate has run.
                    this.DsControle = null;

                    if (this._methodeImportation != null)
                    {
                        this._methodeImportation();
                    }
                                        
                    stopWatch.Stop();

                    //on gère l'affichage
                    this.GererAffichageApresImportation();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        #endregion Import

        #region Enregistrer
        
        /// <summary>
        /// Permet de gerer l'affichage du bouton enregistrer en fonction de sa visibilite ou non
        /// </summary>
        private void GererAffichageBtEnregistrer()
        {

            if (this._btEnregistrerVisible)
            {
                this.btnEnregistrer.Visible = true;
            }
            else
            {
                this.btnEnregistrer.Visible = false;
            }
        }



        #endregion Enregistrer

        #region rapport



        /// <summary>
        /// Méthode pour gerer les éléments à l'affichage du controle import
        /// qui se met a jour en fonction de l'importation effectuee
        /// </summary>
        private void GererAffichageApresImportation()
        {
            try
            {
                if (this.DsControle != null && this.DsControle.FichierEnControl != null)
                {
                    this.TitrelkbRapport = string.Format(Message.LIEN_RAPPORT_ERREUR, this.DsControle.FichierEnControl.NbErreurB, this.DsControle.FichierEnControl.NbErreurNB);

                    // la textbox du fichier retrouve sa couleur grise
                    this.txtFichierImport.BackColor = System.Drawing.SystemColors.Window;

                    // On va pouvoir generer le rapport
                    this.GenererRapport();

                    // On regarde s'il y a des erreurs decelees. Si oui on affiche le lien
                    // "Le fichier a des erreurs" sinon on affiche le lien "Le fichier 
                    // a été importé avec succés" et On affiche le rapport de recette pour voir
                    // s'il n'y aurait pas des infos à afficher
                    if (this.DsControle.ERREUR.Rows.Count > 0)
                    { 
                        if (this.DsControle.FichierEnControl.NbErreurB > 0)
                        {
                            // Le lien pointant vers le rapport doit être affiché
                            this.lkbRapport.Visible = true;
                            this.LkbRapportColor = System.Drawing.Color.Red;

                            // Le lien vers les détails des erreurs
                            this.lkbDetailErreur.Visible = true;
                            MessageQuatevia.MessageInfo(Message.TITRE_IMPORTATION, Message.INFO_IMPORT_FICHIER_FAUTEBLOQUANTE);
                            
                        }
                        else
                        {
                            // Non-blocking errors get the same green link and text box as a clean
                            // import, but the error-detail link stays visible.
                            this.LkbRapportColor = System.Drawing.Color.Green;

                            // Le lien pointant vers le rapport doit être affiché
                            this.lkbRapport.Visible = true;

                            // On affiche la textbox en vert
                            txtFichierImport.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);

                            // Le lien vers les détails des erreurs
                            this.lkbDetailErreur.Visible = true;
                            MessageQuatevia.MessageInfo(Message.TITRE_IMPORTATION, Message.INFO_IMPORT_FICHIER_FAUTENONBLOQUANTE);

                        }

                        // On affiche le rapport de verification des controles
                        this.AfficherRapport(false);
                    }
                    else
                    {
                        this.LkbRapportColor = System.Drawing.Color.Green;

                        // Le lien pointant vers le rapport doit être affiché
                        this.lkbRapport.Visible = true;

                        // Il apparaitra s'il n'y a pas d'erreur
                        this.lkbDetailErreur.Visible = false;

                        // On affiche la textbox en vert
                        txtFichierImport.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);

                        MessageQuatevia.MessageInfo(Message.TITRE_IMPORTATION, Message.INFO_IMPORT_FICHIER_OK);
                        
                        // On affiche le rapport de verification des controles
                        if (this.DsControle.RAPPORTS.Count > 0)
                        {
                            this.AfficherRapport(false);
                        }
                    }
                }
            }
            catch (Exception exception)
            { 
                this.TraiterErreur(exception);
            }
        }

        /// <summary>
        /// Génération du rapport
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void lkbRapport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // Only the text box path is checked. The HTML report file itself is not checked
                // for existence here.
                if (!string.IsNullOrEmpty(this.CheminTextBox))
                {
                    this.AfficherRapport(true);
                }
                else
                {
                    MessageQuatevia.MessageInfo(Message.TITRE_IMPORTATION, Message.ERREUR_RAPPORT_INTROUVABLE);
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Genere le rapport de recette en fonction du fichier 
        /// </summary>
        public void GenererRapport()
        {
            try
            {
                // _nomFichierHtml must be set before the report is generated. Its folder is
                // created first because WriteXml and Transform do not create missing folders.
                if (!_nomFichierHtml.Directory.Exists)
                {
                    _nomFichierHtml.Directory.Create();
                }

                // The XML path is the HTML path with the file name lower-cased and ".html"
                // replaced by ".xml". For example, "Rapport.HTML" becomes "rapport.html" and then
                // "rapport.xml". _nomFichierHtml must end in ".html" in some casing, or the XML
                // path is the same as the HTML path.
                FileInfo fiXML = new FileInfo(Path.Combine(_nomFichierHtml.DirectoryName, _nomFichierHtml.Name.ToLower()).Replace(".html", ".xml"));

                // Mise a jour du fichier XML
                _dsControle.WriteXml(fiXML.FullName);


                // Creation de la page html
                System.Xml.Xsl.XslCompiledTransform ct = new System.Xml.Xsl.XslCompiledTransform();

                // The stylesheet is loaded from the Xsl folder under the application's startup
                // folder on every call.
                ct.Load(System.Windows.Forms.Application.StartupPath + @"\Xsl\xslControle.xsl");

                // This must run after WriteXml, because the transform reads the XML file that was
                // just written.
                ct.Transform(fiXML.FullName, _nomFichierHtml.FullName);
            }
            catch (Exception exception)
            {
                // Errors are passed to TraiterErreur and not rethrown, so
                // GererAffichageApresImportation still shows the link and messages when the report
                // could not be built.
                this.TraiterErreur(exception);
            }
        }
        #endregion rapport

        #region Affichage

        /// <summary>
        /// Affiche le rapport de controle
        /// </summary>
        /// <param name="bFichierExist">Le fichier existe il ne faut pas l'enregistrer</param>
        public void AfficherRapport(bool bFichierExist)
        {
            try
            {
                frmReportView rv = new frmReportView();

                // On sait si le fichier existe ou non
                if (bFichierExist)
                {
                    rv.ModuleRapport = frmReportView.Module.FichierDefini;
                }
                else
                {
                    rv.ModuleRapport = frmReportView.Module.Erreur;
                }

                rv.DataSetXml = this._dsControle;
                rv.Nomfichierhtml = _nomFichierHtml;
                rv.NomfichierCSVPerso = _nomFichierExportCSV;
                rv.NomDataTable = Quatevia.ENCC.RamseceBase.SERVICE.dsControle.RAPPORTSDataTable.TABLE_NAME;
                rv.TitreFenetre = this._titreRapport;
                rv.ShowDialog();
            }
            catch (Exception exception)
            {
                this.TraiterErreur(exception);
            }
        }

        #endregion Affichage

        #region Reinitialiser

        /// <summary>
        /// Réinitialisation du controle et réinitialisation de la base pour l'import passé
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        public void btnClear_Click(object sender, EventArgs e)
        {
            this.txtFichierImport.Text = string.Empty;

            this.txtFichierImport.Text = string.Empty;
            this.lkbRapport.Text = "Le fichier a des erreurs";
            this.lkbRapport.LinkColor = System.Drawing.Color.Green;
            this.lkbRapport.Visible = false;

            this.txtFichierImport.BackColor = System.Drawing.Color.White;

            this.lkbDetailErreur.Visible = false;

            FichierImportSrv fichierImportSrv = new FichierImportSrv();

            // On efface tout des tables ayant des données importées (pour le fichier import en cours)
            fichierImportSrv.AnnulerFichierImporte(this.FicImport.Id, this.EtapeEnCours);

            // Mise à jour de la table ETAPE correspondante.
            EtapeSrv etapeSrv = new EtapeSrv();

            // On verifie si tous les imports ont ete deselectionne on remet l'etape transmission
            // a false
            if (!new FichierImportSrv().VerifImportToutOk())
            {
                etapeSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
            }
            else
            {
                etapeSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, true));
            }

            // The menu is refreshed only after the ETAPE table is updated, so it reflects the new
            // transmission state.
            TreeViewMenu.GetInstance().GererAffichageMenu();

            // Permet de libérer les Options
            if (this._methodeLibererOptions != null)
            {
                this._methodeLibererOptions();
            }

        }

        #endregion Reinitialiser

        /// <summary>
        /// Lien pour le détails des erreurs
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void lkbDetailErreur_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.NomFichierDetailsErreurs.FullName != string.Empty)
            {
                System.Diagnostics.Process.Start(this.NomFichierDetailsErreurs.FullName);
            }
        }
        #endregion METHODES

        #region DESIGNER

        /// <summary>
        /// Désallocation du composant
        /// </summary>
        /// <param name="disposing">Si vrai, libère les ressources managés</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion DESIGNER
    }
}
