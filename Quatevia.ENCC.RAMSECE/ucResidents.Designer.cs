namespace Quatevia.ENCC.RAMSECE
{
    partial class ucResidents
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResidents));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbListe = new System.Windows.Forms.GroupBox();
            this.lblInfoListResid = new System.Windows.Forms.Label();
            this.btnImprimer = new System.Windows.Forms.Button();
            this.grResidents = new System.Windows.Forms.DataGridView();
            this.lblTitre = new System.Windows.Forms.Label();
            this.cbTrimestre = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnImporter = new System.Windows.Forms.Button();
            this.btnCheminFichier = new System.Windows.Forms.Button();
            this.txtFichierResident = new System.Windows.Forms.TextBox();
            this.lblEmplacementFichierSauvegarde = new System.Windows.Forms.Label();
            this.lkbRapport = new System.Windows.Forms.LinkLabel();
            this.lkbDetailErreur = new System.Windows.Forms.LinkLabel();
            this.gbListe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grResidents)).BeginInit();
            this.SuspendLayout();
            // 
            // gbListe
            // 
            this.gbListe.BackColor = System.Drawing.Color.Transparent;
            this.gbListe.Controls.Add(this.lblInfoListResid);
            this.gbListe.Controls.Add(this.btnImprimer);
            this.gbListe.Controls.Add(this.grResidents);
            this.gbListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbListe.Location = new System.Drawing.Point(8, 183);
            this.gbListe.Name = "gbListe";
            this.gbListe.Size = new System.Drawing.Size(775, 412);
            this.gbListe.TabIndex = 1;
            this.gbListe.TabStop = false;
            this.gbListe.Text = "Liste des résidents";
            // 
            // lblInfoListResid
            // 
            this.lblInfoListResid.AutoSize = true;
            this.lblInfoListResid.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfoListResid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoListResid.Location = new System.Drawing.Point(5, 371);
            this.lblInfoListResid.Name = "lblInfoListResid";
            this.lblInfoListResid.Size = new System.Drawing.Size(604, 15);
            this.lblInfoListResid.TabIndex = 75;
            this.lblInfoListResid.Text = "Le n° RA 3 calculé à partir du NIR fourni par le responsable de la convention, à partir des SLL ou par appariement.";
            // 
            // btnImprimer
            // 
            this.btnImprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimer.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnImprimer.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimer.Image")));
            this.btnImprimer.Location = new System.Drawing.Point(723, 365);
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(45, 36);
            this.btnImprimer.TabIndex = 109;
            this.btnImprimer.UseVisualStyleBackColor = true;
            this.btnImprimer.Click += new System.EventHandler(this.btnImprimer_Click);
            // 
            // grResidents
            // 
            this.grResidents.AllowUserToAddRows = false;
            this.grResidents.AllowUserToDeleteRows = false;
            this.grResidents.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grResidents.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grResidents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grResidents.CausesValidation = false;
            this.grResidents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grResidents.DefaultCellStyle = dataGridViewCellStyle2;
            this.grResidents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grResidents.Location = new System.Drawing.Point(5, 20);
            this.grResidents.MultiSelect = false;
            this.grResidents.Name = "grResidents";
            this.grResidents.ReadOnly = true;
            this.grResidents.RowHeadersVisible = false;
            this.grResidents.RowHeadersWidth = 20;
            this.grResidents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grResidents.ShowEditingIcon = false;
            this.grResidents.Size = new System.Drawing.Size(763, 339);
            this.grResidents.StandardTab = true;
            this.grResidents.TabIndex = 0;
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitre.Location = new System.Drawing.Point(5, 2);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(302, 20);
            this.lblTitre.TabIndex = 2;
            this.lblTitre.Text = "Importation des résidents";
            // 
            // cbTrimestre
            // 
            this.cbTrimestre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrimestre.FormattingEnabled = true;
            this.cbTrimestre.Location = new System.Drawing.Point(176, 35);
            this.cbTrimestre.Name = "cbTrimestre";
            this.cbTrimestre.Size = new System.Drawing.Size(135, 21);
            this.cbTrimestre.TabIndex = 11;
            this.cbTrimestre.SelectedIndexChanged += new System.EventHandler(this.cbTrimestre_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Location = new System.Drawing.Point(20, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Trimestre de l'import :";
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(735, 103);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(38, 36);
            this.btnClear.TabIndex = 72;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnImporter
            // 
            this.btnImporter.Location = new System.Drawing.Point(692, 141);
            this.btnImporter.Name = "btnImporter";
            this.btnImporter.Size = new System.Drawing.Size(81, 31);
            this.btnImporter.TabIndex = 70;
            this.btnImporter.Text = "Importer";
            this.btnImporter.UseVisualStyleBackColor = true;
            this.btnImporter.Click += new System.EventHandler(this.btnImporter_Click);
            // 
            // btnCheminFichier
            // 
            this.btnCheminFichier.Image = ((System.Drawing.Image)(resources.GetObject("btnCheminFichier.Image")));
            this.btnCheminFichier.Location = new System.Drawing.Point(693, 103);
            this.btnCheminFichier.Name = "btnCheminFichier";
            this.btnCheminFichier.Size = new System.Drawing.Size(38, 36);
            this.btnCheminFichier.TabIndex = 69;
            this.btnCheminFichier.UseVisualStyleBackColor = true;
            this.btnCheminFichier.Click += new System.EventHandler(this.btnCheminFichier_Click);
            // 
            // txtFichierResident
            // 
            this.txtFichierResident.Location = new System.Drawing.Point(17, 117);
            this.txtFichierResident.Name = "txtFichierResident";
            this.txtFichierResident.Size = new System.Drawing.Size(665, 20);
            this.txtFichierResident.TabIndex = 68;
            // 
            // lblEmplacementFichierSauvegarde
            // 
            this.lblEmplacementFichierSauvegarde.AutoSize = true;
            this.lblEmplacementFichierSauvegarde.BackColor = System.Drawing.SystemColors.Control;
            this.lblEmplacementFichierSauvegarde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmplacementFichierSauvegarde.Location = new System.Drawing.Point(14, 84);
            this.lblEmplacementFichierSauvegarde.Name = "lblEmplacementFichierSauvegarde";
            this.lblEmplacementFichierSauvegarde.Size = new System.Drawing.Size(569, 30);
            this.lblEmplacementFichierSauvegarde.TabIndex = 67;
            this.lblEmplacementFichierSauvegarde.Text = "Emplacement du fichier des résidents à importer :";
            // 
            // lkbRapport
            // 
            this.lkbRapport.ActiveLinkColor = System.Drawing.Color.Green;
            this.lkbRapport.AutoSize = true;
            this.lkbRapport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lkbRapport.LinkColor = System.Drawing.Color.Green;
            this.lkbRapport.Location = new System.Drawing.Point(14, 144);
            this.lkbRapport.Name = "lkbRapport";
            this.lkbRapport.Size = new System.Drawing.Size(57, 15);
            this.lkbRapport.TabIndex = 73;
            this.lkbRapport.TabStop = true;
            this.lkbRapport.Text = "Rapport";
            this.lkbRapport.Click += new System.EventHandler(this.lkbRapport_Click);
            // 
            // lkbDetailErreur
            // 
            this.lkbDetailErreur.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lkbDetailErreur.AutoSize = true;
            this.lkbDetailErreur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lkbDetailErreur.LinkColor = System.Drawing.Color.Blue;
            this.lkbDetailErreur.Location = new System.Drawing.Point(14, 165);
            this.lkbDetailErreur.Name = "lkbDetailErreur";
            this.lkbDetailErreur.Size = new System.Drawing.Size(104, 15);
            this.lkbDetailErreur.TabIndex = 74;
            this.lkbDetailErreur.TabStop = true;
            this.lkbDetailErreur.Text = "Détail des erreurs";
            this.lkbDetailErreur.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbSynthErreur_LinkClicked);
            // 
            // ucResidents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lkbDetailErreur);
            this.Controls.Add(this.lkbRapport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnImporter);
            this.Controls.Add(this.btnCheminFichier);
            this.Controls.Add(this.txtFichierResident);
            this.Controls.Add(this.lblEmplacementFichierSauvegarde);
            this.Controls.Add(this.cbTrimestre);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbListe);
            this.Controls.Add(this.lblTitre);
            this.MinimumSize = new System.Drawing.Size(787, 600);
            this.Name = "ucResidents";
            this.Size = new System.Drawing.Size(788, 740);
            this.Load += new System.EventHandler(this.ucResidents_Load);
            this.Enter += new System.EventHandler(this.ucResidents_Enter);
            this.gbListe.ResumeLayout(false);
            this.gbListe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grResidents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbListe;
        private System.Windows.Forms.DataGridView grResidents;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.ComboBox cbTrimestre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnImporter;
        private System.Windows.Forms.Button btnCheminFichier;
        private System.Windows.Forms.TextBox txtFichierResident;
        private System.Windows.Forms.Label lblEmplacementFichierSauvegarde;
        private System.Windows.Forms.LinkLabel lkbRapport;
        private System.Windows.Forms.LinkLabel lkbDetailErreur;
        private System.Windows.Forms.Button btnImprimer;
        private System.Windows.Forms.Label lblInfoListResid;
    }
}
