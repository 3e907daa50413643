/*
 * Shows an "About" dialog for the application, built from the entry assembly and the shared
 * application state. The constructor fills the title, product and version labels, and the
 * read-only properties expose assembly attributes on demand. The two signature strings must be set
 * through their properties before the form is shown, because the Load handler copies them into the
 * read-only text boxes once. The link handlers hand web or mailto targets to the shell through
 * Process.Start.
 */
namespace Quatevia.ENCC.RamseceBase.IHM
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	public class frmAPropos : Form
	{
		
		/// <summary>
		/// Application signature, held until the Load handler copies it into its text box.
		/// </summary>
		private string _signatureAppli;
		
		/// <summary>
		/// EPOP signature, shown the same way as the application signature.
		/// </summary>
		private string _signatureEPop;

		#region Constructeurs et destructeurs

		/// <summary>
		/// constructeur
		/// </summary>
		public frmAPropos()
		{
			// Runs first so that the labels set below exist before their text is assigned.
			InitializeComponent();
			// The year comes from the shared state, so the title and product label always match; a
			// year value of 2024 gives "RAMSECE 2024".
			string strAnnee = string.Concat("RAMSECE ", Quatevia.ENCC.RamseceBase.SERVICE.Etat.ANNEE_EN_COURS);
		    Text = string.Format("A Propos de {0}", strAnnee);
		    lblProductName.Text = strAnnee;
			// Initialisation du libellé de version.

		    Version appVersion;

		    // Uses the entry assembly, meaning the running executable, rather than the library
		    // holding this form.
		    appVersion = Assembly.GetEntryAssembly().GetName().Version;
			lblVersion.Text = "Version " + appVersion.Major + "." + appVersion.Minor + "." + appVersion.Build;
			FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
			// Uses the executable file's last write time, as formatted by the current culture.
			lblDateCompil.Text = "Date Verion : " + fi.LastWriteTime.ToString() + ")";
			// Hides the label, so the text computed above is not visible unless Visible is set
			// back to true.
			lblDateCompil.Visible = false;
		}

		#endregion

		///<summary>
		/// Retournoe le titre de l'assembly
		/// </summary>

		public string AssemblyTitle
		{
			// Returns the first non-empty title attribute of the entry assembly. If there is none,
			// it falls back to the executing assembly's file name without its extension, so a
			// CodeBase ending in Outil.dll yields "Outil".
			get
			{
				// Obtenez tous les attributs Title sur cet assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				// Si au moins un attribut Title
				if (attributes.Length > 0)
				{
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// si l'attribut Title n'est pas une chaîne vide, retournez-le
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}
				// Si aucun attribut Title n'est spécifié ou si l'attribut Title est la chaîne vide, retournez le nom de l'application
				return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		///<summary>
		/// Retourne la version de l'assembly
		/// </summary>

		public string AssemblyVersion
		{
			get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
		}

		///<summary>
		/// Retourne la Description de l'assembly
		/// </summary>

		public string AssemblyDescription
		{
			get
			{
				// Obtenez tous les attributs du Description sur cet assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				// si l'attribut Description existe, le retourner
				if (attributes.Length == 0)
				{
					// Returns an empty string rather than null when no description attribute
					// exists.
					return "";
				}
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}
		///<summary>
		/// Retourne le Product de l'assembly
		/// </summary>

		public string AssemblyProduct
		{
			get
			{
				// Does not read the product attribute; it takes the entry assembly name and
				// replaces its dots with spaces, so "Abc.Def" becomes "Abc Def".
				return Assembly.GetEntryAssembly().GetName().Name.Replace(".", " ");
			}
		}

		///<summary>
		/// Retourne le copyright de l'assembly
		/// </summary>

		public string AssemblyCopyright
		{
			get
			{
				// Obtenez tous les attributs du Copyright sur cet assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				// si l'attribut Copyright existe, le retourner
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		///<summary>
		/// Retourne la Company de l'assembly
		/// </summary>

		public string AssemblyCompany
		{
			get
			{
				// Obtenez tous les attributs du Company sur cet assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				// si l'attribut Company existe, le retourner
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}

		private void lkbAgora_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Chooses the collaborative-space page from the current PMSI field: SSR, HAD and MCO
			// each have their own page, and any other value opens the workspace home page.
			if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.ChampPMSI == Quatevia.ENCC.RamseceBase.DOMAINE.champPMSI.SSR)
			{
				System.Diagnostics.Process.Start("https://espace-collaboratif.example/jsp/desktop/workspace/displayWorkspace.jsp?ws_action=4&page=250923&ws_id=4#15421|div4_15397");
			}
			else if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.ChampPMSI == Quatevia.ENCC.RamseceBase.DOMAINE.champPMSI.HAD)
			{
				System.Diagnostics.Process.Start("https://espace-collaboratif.example/jsp/desktop/workspace/displayWorkspace.jsp?ws_action=4&page=250886&ws_id=4#15368|div4_15397");
			}
			else if (Quatevia.ENCC.RamseceBase.SERVICE.Etat.ChampPMSI == Quatevia.ENCC.RamseceBase.DOMAINE.champPMSI.MCO)
			{
				System.Diagnostics.Process.Start("https://espace-collaboratif.example/jsp/desktop/workspace/displayWorkspace.jsp?ws_action=4&page=250748&ws_id=4#15492|div4_11505");
			}
			else
			{
				System.Diagnostics.Process.Start("https://espace-collaboratif.example/jsp/desktop/workspace/displayWorkspace.jsp?ws_id=4");
			}
		}

		private void APropos_Load(object sender, EventArgs e)
		{
			// Runs on Load, so signatures assigned after the form has loaded do not update the
			// text boxes; a null signature shows as an empty box.
			this.txtSignatureAppli.Text = this._signatureAppli;
			this.txtEPop.Text = this._signatureEPop;
		}

		/// <summary>
		/// Obtient ou définit le signature de l'application
		/// </summary>
		public string SignatureApplication
		{
			get { return _signatureAppli; }
			set { _signatureAppli = value; }
		}
		/// <summary>
		/// Obtient ou définit le signature EPOP
		/// </summary>
		public string SignatureEPop
		{
			get { return _signatureEPop; }
			set { _signatureEPop = value; }
		}

		private void lkbInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the default mail client addressed to the information contact.
			System.Diagnostics.Process.Start("mailto:info@editeur.example");
		}
        
        private void lnkPlateforme_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the support platform's welcome page in the default browser.
            System.Diagnostics.Process.Start("https://www.plateforme-support.example/ps-front/utilisateurs/Bienvenue.action");
        }

        #region Code généré par le Concepteur Windows Form

	    /// <summary>
		/// Requis par le Concepteur 
		/// </summary>
        private IContainer components = null;

	    /// <summary>
		/// Nettoyage des ressources utilisées.
	    /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAPropos));
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblSignatureLogiciel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.lblSignatureEPop = new System.Windows.Forms.Label();
            this.txtEPop = new System.Windows.Forms.TextBox();
            this.txtSignatureAppli = new System.Windows.Forms.TextBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.lkbInfo = new System.Windows.Forms.LinkLabel();
            this.lblTelech = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkPlateforme = new System.Windows.Forms.LinkLabel();
            this.lblDateCompil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 8.75F, System.Drawing.FontStyle.Bold);
            this.lblVersion.Location = new System.Drawing.Point(183, 72);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(55, 15);
            this.lblVersion.TabIndex = 47;
            this.lblVersion.Text = "Version";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Tahoma", 8.75F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(183, 46);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(86, 15);
            this.lblProductName.TabIndex = 46;
            this.lblProductName.Text = "RAMSECE 2007";
            // 
            // lblSignatureLogiciel
            // 
            this.lblSignatureLogiciel.AutoSize = true;
            this.lblSignatureLogiciel.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblSignatureLogiciel.Location = new System.Drawing.Point(38, 258);
            this.lblSignatureLogiciel.Name = "lblSignatureLogiciel";
            this.lblSignatureLogiciel.Size = new System.Drawing.Size(108, 15);
            this.lblSignatureLogiciel.TabIndex = 41;
            this.lblSignatureLogiciel.Text = "Signature du logiciel";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(239, 316);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 39;
            this.okButton.Text = "&OK";
            // 
            // lblSignatureEPop
            // 
            this.lblSignatureEPop.AutoSize = true;
            this.lblSignatureEPop.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblSignatureEPop.Location = new System.Drawing.Point(47, 281);
            this.lblSignatureEPop.Name = "lblSignatureEPop";
            this.lblSignatureEPop.Size = new System.Drawing.Size(99, 15);
            this.lblSignatureEPop.TabIndex = 42;
            this.lblSignatureEPop.Text = "Signature de l\'EPOP";
            // 
            // txtEPop
            // 
            this.txtEPop.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtEPop.Location = new System.Drawing.Point(152, 280);
            this.txtEPop.Name = "txtEPop";
            this.txtEPop.ReadOnly = true;
            this.txtEPop.Size = new System.Drawing.Size(295, 20);
            this.txtEPop.TabIndex = 44;
            // 
            // txtSignatureAppli
            // 
            this.txtSignatureAppli.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtSignatureAppli.Location = new System.Drawing.Point(152, 257);
            this.txtSignatureAppli.Name = "txtSignatureAppli";
            this.txtSignatureAppli.ReadOnly = true;
            this.txtSignatureAppli.Size = new System.Drawing.Size(295, 20);
            this.txtSignatureAppli.TabIndex = 43;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(12, 20);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(124, 96);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 38;
            this.logoPictureBox.TabStop = false;
            // 
            // lkbInfo
            // 
            this.lkbInfo.AutoSize = true;
            this.lkbInfo.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lkbInfo.Location = new System.Drawing.Point(183, 153);
            this.lkbInfo.Name = "lkbInfo";
            this.lkbInfo.Size = new System.Drawing.Size(137, 15);
            this.lkbInfo.TabIndex = 49;
            this.lkbInfo.TabStop = true;
            this.lkbInfo.Text = "info@editeur.example";
            this.lkbInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbInfo_LinkClicked);
            // 
            // lblTelech
            // 
            this.lblTelech.AutoSize = true;
            this.lblTelech.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblTelech.Location = new System.Drawing.Point(12, 137);
            this.lblTelech.Name = "lblTelech";
            this.lblTelech.Size = new System.Drawing.Size(470, 15);
            this.lblTelech.TabIndex = 48;
            this.lblTelech.Text = "Merci de télécharger la dernière version sur notre espace collaboratif https://es" +
                "pace-collaboratif.example ou";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.label1.Location = new System.Drawing.Point(12, 183);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(491, 15);
            this.label1.TabIndex = 51;
            this.label1.Text = "et en cas de problème, d\'envoyer un message à la plateforme dédiée sur https://www" +
                ".plateforme-support.example ou écrire à";
            // 
            // lnkPlateforme
            // 
            this.lnkPlateforme.AutoSize = true;
            this.lnkPlateforme.BackColor = System.Drawing.Color.Transparent;
            this.lnkPlateforme.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lnkPlateforme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkPlateforme.LinkColor = System.Drawing.Color.Blue;
            this.lnkPlateforme.Location = new System.Drawing.Point(183, 203);
            this.lnkPlateforme.Name = "lnkPlateforme";
            this.lnkPlateforme.Size = new System.Drawing.Size(150, 15);
            this.lnkPlateforme.TabIndex = 92;
            this.lnkPlateforme.TabStop = true;
            this.lnkPlateforme.Text = "assistance@support.example";
            this.lnkPlateforme.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlateforme_LinkClicked);
            // 
            // lblDateCompil
            // 
            this.lblDateCompil.AutoSize = true;
            this.lblDateCompil.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblDateCompil.Location = new System.Drawing.Point(183, 93);
            this.lblDateCompil.Name = "lblDateCompil";
            this.lblDateCompil.Size = new System.Drawing.Size(142, 13);
            this.lblDateCompil.TabIndex = 93;
            this.lblDateCompil.Text = "Date Version : 25/09/2232";
            // 
            // frmAPropos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 351);
            this.Controls.Add(this.lblDateCompil);
            this.Controls.Add(this.lnkPlateforme);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkbInfo);
            this.Controls.Add(this.lblTelech);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblSignatureLogiciel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.lblSignatureEPop);
            this.Controls.Add(this.txtEPop);
            this.Controls.Add(this.txtSignatureAppli);
            this.Controls.Add(this.logoPictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(547, 389);
            this.Name = "frmAPropos";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ramsece2007";
            this.Load += new System.EventHandler(this.APropos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// Controls created and laid out by InitializeComponent; the constructor and Load handler
        /// write into the version, product, date and signature controls.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblSignatureLogiciel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label lblSignatureEPop;
        private System.Windows.Forms.TextBox txtEPop;
        private System.Windows.Forms.TextBox txtSignatureAppli;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.LinkLabel lkbInfo;
        private System.Windows.Forms.Label lblTelech;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkPlateforme;
        private System.Windows.Forms.Label lblDateCompil;
	}
}
