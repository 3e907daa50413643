namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    ///  Contrôle FICHIER
    /// </summary>
    public partial class ucImportFichier
    {
        /// <summary>
        /// Conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lien vers le rapport
        /// </summary>
        private System.Windows.Forms.LinkLabel lkbRapport;

        /// <summary>
        /// Bouton de sélection du fichier
        /// </summary>
        private System.Windows.Forms.Button btnSelectFichier;

        /// <summary>
        /// Zone du chemin du fichier
        /// </summary>
        private System.Windows.Forms.TextBox txtFichierImport;

        /// <summary>
        /// Titre du fichier
        /// </summary>
        private System.Windows.Forms.Label lblTitreFichier;

        /// <summary>
        /// Boîte de dialogue de sélection du fichier
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdImport;

        /// <summary>
        /// Bouton d'importation
        /// </summary>
        private System.Windows.Forms.Button btnEnregistrer;

        /// <summary>
        /// Bouton de réinitialisation
        /// </summary>
        private System.Windows.Forms.Button btnClear;

        /// <summary>
        /// Pictogramme fichier obligatoire
        /// </summary>
        private System.Windows.Forms.PictureBox imgOblig;

        /// <summary>
        /// Info-bulle
        /// </summary>
        private System.Windows.Forms.ToolTip InfoBulle;

        /// <summary>
        /// Libellé fichier obligatoire
        /// </summary>
        private System.Windows.Forms.Label lblOblig;

        /// <summary>
        /// Lien vers le détail des erreurs
        /// </summary>
        private System.Windows.Forms.LinkLabel lkbDetailErreur;

        #region MethodesAccesseursMutateursPublic

        /// <summary>
        /// Permet d'affecter la méthode d'importation du fichier
        /// </summary>
        public DelegImportation MethodeImportation
        {
            get
            {
                return this._methodeImportation;
            }

            set
            {
                this._methodeImportation = value;
            }
        }

        /// <summary>
        /// Permet d'affecter la méthode pour libérer les options
        /// </summary>
        public DelegImportation MethodeLibererOptions
        {
            get
            {
                return this._methodeLibererOptions;
            }

            set
            {
                this._methodeLibererOptions = value;
            }
        }

        /// <summary>
        /// Accesseur et mutateur du dataset de controle
        /// </summary>
        public Quatevia.ENCC.RamseceBase.SERVICE.dsControle DsControle
        {
            get
            {
                return this._dsControle;
            }

            set
            {
                this._dsControle = value;
            }
        }

        /// <summary>
        /// Nom du fichier Html
        /// </summary>
        public System.IO.FileInfo NomFichierHtml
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

        /// <summary>
        /// Nom du fichier export CSV du rapport
        /// </summary>
        public System.IO.FileInfo NomFichierExportCSV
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

        /// <summary>
        /// Nom du fichier pour le détail des erreurs
        /// </summary>
        public System.IO.FileInfo NomFichierDetailsErreurs
        {
            get
            {
                return this._nomFichierDetailsErreurs;
            }

            set
            {
                this._nomFichierDetailsErreurs = value;
            }
        }

        /// <summary>
        /// Permet de renseigner le control label Fichier
        /// </summary>
        public string TitreFichier
        {
            set
            {
                this.lblTitreFichier.Text = value;
            }
        }

        /// <summary>
        /// Accesseur et mutateur pour savoir le chemin et nom du fichier dans la zone TextBox
        /// </summary>
        public string CheminTextBox
        {
            get
            {
                return this.txtFichierImport.Text;
            }
            set
            {
                this.txtFichierImport.Text = value;
            }
        }

        #endregion MethodesAccesseursMutateursPublic

        #region Accesseurs / Mutateurs

        /// <summary>
        /// Permet de renseigner le titre pour le rapport de recette
        /// </summary>
        public string TitreRapport
        {
            get
            {
                return this._titreRapport;
            }

            set
            {
                this._titreRapport = value;
            }
        }

        /// <summary>
        /// Permet de renseigner le titre du lien vers le rapport recette
        /// </summary>
        public string TitrelkbRapport
        {
            set
            {
                this.lkbRapport.Text = value;
            }
        }

        /// <summary>
        /// Permet de renseigner la couleur du lien vers le rapport recette
        /// </summary>
        public System.Drawing.Color LkbRapportColor
        {
            set
            {
                this.lkbRapport.LinkColor = value;
            }
        }

        /// <summary>
        /// Acces / Mutateur de la proprit pour rendre le fichier obligatoire
        /// </summary>
        public bool FichierObligatoire
        {
            get
            {
                return this._fichierObligatoire;
            }

            set
            {
                this._fichierObligatoire = value;
                this.GererAffichageObligatoire();
            }
        }

        /// <summary>
        /// Acces/ Mutateur de la proprit pour rendre le bouton enregistrer visible ou non
        /// </summary>
        public bool BtEnregistrerVisible
        {
            get
            {
                return this._btEnregistrerVisible;
            }

            set
            {
                this._btEnregistrerVisible = value;
                this.GererAffichageBtEnregistrer();
            }
        }

        /// <summary>
        /// Acces/ Mutateur de l'étape en cours correspondant au fichier
        /// </summary>
        public Quatevia.ENCC.RamseceBase.DOMAINE.EnumEtape EtapeEnCours
        {
            get
            {
                return this._etapeEnCours;
            }

            set
            {
                this._etapeEnCours = value;
            }
        }

        /// <summary>
        /// Acces/ Mutateur du fichier import
        /// </summary>
        public Quatevia.ENCC.RamseceBase.DOMAINE.FichierImport FicImport
        {
            get
            {
                return this._fiImport;
            }

            set
            {
                this._fiImport = value;
            }
        }

        #endregion Accesseurs / Mutateurs

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Initialisation des composants du contrôle
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImportFichier));
            this.lkbRapport = new System.Windows.Forms.LinkLabel();
            this.btnSelectFichier = new System.Windows.Forms.Button();
            this.txtFichierImport = new System.Windows.Forms.TextBox();
            this.lblTitreFichier = new System.Windows.Forms.Label();
            this.ofdImport = new System.Windows.Forms.OpenFileDialog();
            this.btnEnregistrer = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.imgOblig = new System.Windows.Forms.PictureBox();
            this.InfoBulle = new System.Windows.Forms.ToolTip(this.components);
            this.lblOblig = new System.Windows.Forms.Label();
            this.lkbDetailErreur = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgOblig)).BeginInit();
            this.SuspendLayout();
            // 
            // lkbRapport
            // 
            this.lkbRapport.ActiveLinkColor = System.Drawing.Color.Green;
            this.lkbRapport.AutoSize = true;
            this.lkbRapport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lkbRapport.LinkColor = System.Drawing.Color.Green;
            this.lkbRapport.Location = new System.Drawing.Point(0, 52);
            this.lkbRapport.Name = "lkbRapport";
            this.lkbRapport.Size = new System.Drawing.Size(57, 15);
            this.lkbRapport.TabIndex = 8;
            this.lkbRapport.TabStop = true;
            this.lkbRapport.Text = "Rapport";
            this.lkbRapport.Click += new System.EventHandler(this.lkbRapport_Click);
            // 
            // btnSelectFichier
            // 
            this.btnSelectFichier.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFichier.Image")));
            this.btnSelectFichier.Location = new System.Drawing.Point(646, 20);
            this.btnSelectFichier.Name = "btnSelectFichier";
            this.btnSelectFichier.Size = new System.Drawing.Size(38, 36);
            this.btnSelectFichier.TabIndex = 7;
            this.btnSelectFichier.UseVisualStyleBackColor = true;
            this.btnSelectFichier.Click += new System.EventHandler(this.btnSelectFichier_Click);
            // 
            // txtFichierImport
            // 
            this.txtFichierImport.Location = new System.Drawing.Point(0, 29);
            this.txtFichierImport.Name = "txtFichierImport";
            this.txtFichierImport.Size = new System.Drawing.Size(640, 20);
            this.txtFichierImport.TabIndex = 6;
            // 
            // lblTitreFichier
            // 
            this.lblTitreFichier.AutoSize = true;
            this.lblTitreFichier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTitreFichier.Location = new System.Drawing.Point(0, 6);
            this.lblTitreFichier.Name = "lblTitreFichier";
            this.lblTitreFichier.Size = new System.Drawing.Size(109, 15);
            this.lblTitreFichier.TabIndex = 5;
            this.lblTitreFichier.Text = "Fichier";
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnEnregistrer.Location = new System.Drawing.Point(646, 58);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(81, 23);
            this.btnEnregistrer.TabIndex = 39;
            this.btnEnregistrer.Text = "Importer";
            this.btnEnregistrer.UseVisualStyleBackColor = true;
            this.btnEnregistrer.Click += new System.EventHandler(this.btnImporter_Click);
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(687, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(38, 36);
            this.btnClear.TabIndex = 40;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // imgOblig
            // 
            this.imgOblig.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgOblig.Image = ((System.Drawing.Image)(resources.GetObject("imgOblig.Image")));
            this.imgOblig.InitialImage = ((System.Drawing.Image)(resources.GetObject("imgOblig.InitialImage")));
            this.imgOblig.Location = new System.Drawing.Point(124, 1);
            this.imgOblig.Name = "imgOblig";
            this.imgOblig.Size = new System.Drawing.Size(24, 23);
            this.imgOblig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgOblig.TabIndex = 41;
            this.imgOblig.TabStop = false;
            this.imgOblig.Tag = "";
            // 
            // lblOblig
            // 
            this.lblOblig.AutoSize = true;
            this.lblOblig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.lblOblig.ForeColor = System.Drawing.Color.Red;
            this.lblOblig.Location = new System.Drawing.Point(146, 5);
            this.lblOblig.Name = "lblOblig";
            this.lblOblig.Size = new System.Drawing.Size(67, 15);
            this.lblOblig.TabIndex = 44;
            this.lblOblig.Text = "Obligatoire";
            // 
            // lkbDetailErreur
            // 
            this.lkbDetailErreur.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lkbDetailErreur.AutoSize = true;
            this.lkbDetailErreur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lkbDetailErreur.LinkColor = System.Drawing.Color.Blue;
            this.lkbDetailErreur.Location = new System.Drawing.Point(0, 83);
            this.lkbDetailErreur.Name = "lkbDetailErreur";
            this.lkbDetailErreur.Size = new System.Drawing.Size(104, 15);
            this.lkbDetailErreur.TabIndex = 76;
            this.lkbDetailErreur.TabStop = true;
            this.lkbDetailErreur.Text = "Détail des erreurs";
            this.lkbDetailErreur.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbDetailErreur_LinkClicked);
            // 
            // ucImportFichier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lkbDetailErreur);
            this.Controls.Add(this.imgOblig);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.lkbRapport);
            this.Controls.Add(this.btnSelectFichier);
            this.Controls.Add(this.txtFichierImport);
            this.Controls.Add(this.lblTitreFichier);
            this.Controls.Add(this.lblOblig);
            this.Name = "ucImportFichier";
            this.Size = new System.Drawing.Size(723, 141);
            this.Load += new System.EventHandler(this.ucImportFichier_Load);
            this.Enter += new System.EventHandler(this.ucImportFichier_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.imgOblig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
