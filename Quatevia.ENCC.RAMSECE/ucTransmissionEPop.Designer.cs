namespace Quatevia.ENCC.RAMSECE
{
    partial class ucTransmissionEPop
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
            this.fbdExport = new System.Windows.Forms.FolderBrowserDialog();
            this.btExport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btEnvoyer = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTitre = new System.Windows.Forms.Label();
            this.lnkParamEpop = new System.Windows.Forms.LinkLabel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lnkPlateforme = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(390, 116);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(75, 23);
            this.btExport.TabIndex = 4;
            this.btExport.Text = "Exporter";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btnExporter_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Location = new System.Drawing.Point(308, 24);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(8);
            this.label2.Size = new System.Drawing.Size(226, 82);
            this.label2.TabIndex = 3;
            this.label2.Text = "Export des fichiers dans un dossier";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btEnvoyer
            // 
            this.btEnvoyer.Location = new System.Drawing.Point(93, 115);
            this.btEnvoyer.Name = "btEnvoyer";
            this.btEnvoyer.Size = new System.Drawing.Size(85, 23);
            this.btEnvoyer.TabIndex = 2;
            this.btEnvoyer.Text = "Envoyer";
            this.btEnvoyer.UseVisualStyleBackColor = true;
            this.btEnvoyer.Click += new System.EventHandler(this.btnTransmissionEPmsi_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(8);
            this.label1.Size = new System.Drawing.Size(264, 82);
            this.label1.TabIndex = 1;
            this.label1.Text = "Envoi des fichiers vers la plateforme e-PMSI";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btExport);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btEnvoyer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox1.Location = new System.Drawing.Point(14, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 148);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transmission";
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitre.Location = new System.Drawing.Point(0, 0);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(237, 20);
            this.lblTitre.TabIndex = 53;
            this.lblTitre.Text = "Transmission des données";
            // 
            // lnkParamEpop
            // 
            this.lnkParamEpop.AutoSize = true;
            this.lnkParamEpop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lnkParamEpop.Location = new System.Drawing.Point(15, 189);
            this.lnkParamEpop.Name = "lnkParamEpop";
            this.lnkParamEpop.Size = new System.Drawing.Size(160, 15);
            this.lnkParamEpop.TabIndex = 48;
            this.lnkParamEpop.TabStop = true;
            this.lnkParamEpop.Text = "Paramètres de transmission";
            this.lnkParamEpop.Visible = false;
            this.lnkParamEpop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkParamEpop_LinkClicked);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.White;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblInfo.Location = new System.Drawing.Point(74, 215);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(439, 88);
            this.lblInfo.TabIndex = 89;
            this.lblInfo.Text = "Une fois l'export réalisé, déposez l'archive sur la plateforme de transmission.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkPlateforme
            // 
            this.lnkPlateforme.AutoSize = true;
            this.lnkPlateforme.BackColor = System.Drawing.Color.Transparent;
            this.lnkPlateforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lnkPlateforme.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkPlateforme.LinkColor = System.Drawing.Color.Purple;
            this.lnkPlateforme.Location = new System.Drawing.Point(176, 306);
            this.lnkPlateforme.Name = "lnkPlateforme";
            this.lnkPlateforme.Size = new System.Drawing.Size(228, 15);
            this.lnkPlateforme.TabIndex = 91;
            this.lnkPlateforme.TabStop = true;
            this.lnkPlateforme.Text = "Accéder à la plateforme de transmission";
            this.lnkPlateforme.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlateforme_LinkClicked);
            // 
            // ucTransmissionEPop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkPlateforme);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.lnkParamEpop);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucTransmissionEPop";
            this.Size = new System.Drawing.Size(601, 376);
            this.Load += new System.EventHandler(this.TransmissionEPop_Load);
            this.Enter += new System.EventHandler(this.TransmissionEPop_Enter);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog fbdExport;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btEnvoyer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.LinkLabel lnkParamEpop;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LinkLabel lnkPlateforme;
    }
}
