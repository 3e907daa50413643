/*
 * Lets the user edit the working and backup directories. The constructor fills both boxes from a
 * new ParamRepertoire, and each "..." button opens a folder browser on its box. Enregistrer
 * creates both folders, saves the paths through ParamRepertoire.SaveParamRepertoire, runs the
 * optional MethodeDelegEnregistrer callback, then closes the form. Any exception on that path goes
 * to TraiterErreur and the form stays open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Quatevia.Outils.Forms;

namespace Quatevia.Outils.ParamRep
{
    /// <summary>
    /// Paramétrage des répertoires de travail et de sauvegarde
    /// </summary>
    public class frmParam : frmBase
    {
        private ParamRepertoire _param = new ParamRepertoire();

        public frmParam()
        {
            InitializeComponent();
            txtRepTravail.Text = _param.RepertoireTravail;
            txtRepSauvegarde.Text = _param.RepertoireSauvegarde;
        }

        private void btnRepTravail_Click(object sender, EventArgs e)
        {
            Choisir(txtRepTravail);
        }

        private void btnRepSauvegarde_Click(object sender, EventArgs e)
        {
            Choisir(txtRepSauvegarde);
        }

        private void Choisir(TextBox zone)
        {
            FolderBrowserDialog dialogue = new FolderBrowserDialog();
            // Starting the browser at the typed path lets the user adjust it, and on Cancel the
            // box keeps its text.
            dialogue.SelectedPath = zone.Text;
            if (dialogue.ShowDialog(this) == DialogResult.OK)
            {
                zone.Text = dialogue.SelectedPath;
            }
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory does nothing for a folder that already exists. Doing it before
                // saving means a path that cannot be created throws before any setting is written.
                Directory.CreateDirectory(txtRepTravail.Text);
                Directory.CreateDirectory(txtRepSauvegarde.Text);
                ParamRepertoire.SaveParamRepertoire(txtRepTravail.Text, txtRepSauvegarde.Text, "");
                // The callback runs only after the paths are saved, so if it throws, the save has
                // already happened but the form stays open.
                if (ParamRepertoire.MethodeDelegEnregistrer != null)
                {
                    ParamRepertoire.MethodeDelegEnregistrer();
                }
                Close();
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Code généré par le Concepteur Windows Form
        private Label lblRepTravail;
        private TextBox txtRepTravail;
        private Button btnRepTravail;
        private Label lblRepSauvegarde;
        private TextBox txtRepSauvegarde;
        private Button btnRepSauvegarde;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        private void InitializeComponent()
        {
            this.lblRepTravail = new System.Windows.Forms.Label();
            this.txtRepTravail = new System.Windows.Forms.TextBox();
            this.btnRepTravail = new System.Windows.Forms.Button();
            this.lblRepSauvegarde = new System.Windows.Forms.Label();
            this.txtRepSauvegarde = new System.Windows.Forms.TextBox();
            this.btnRepSauvegarde = new System.Windows.Forms.Button();
            this.btnEnregistrer = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRepTravail
            // 
            this.lblRepTravail.AutoSize = true;
            this.lblRepTravail.Location = new System.Drawing.Point(12, 15);
            this.lblRepTravail.Name = "lblRepTravail";
            this.lblRepTravail.Text = "Répertoire de travail :";
            // 
            // txtRepTravail
            // 
            this.txtRepTravail.Location = new System.Drawing.Point(12, 35);
            this.txtRepTravail.Name = "txtRepTravail";
            this.txtRepTravail.Size = new System.Drawing.Size(420, 20);
            this.txtRepTravail.TabIndex = 0;
            // 
            // btnRepTravail
            // 
            this.btnRepTravail.Location = new System.Drawing.Point(440, 33);
            this.btnRepTravail.Name = "btnRepTravail";
            this.btnRepTravail.Size = new System.Drawing.Size(30, 23);
            this.btnRepTravail.TabIndex = 1;
            this.btnRepTravail.Text = "...";
            this.btnRepTravail.Click += new System.EventHandler(this.btnRepTravail_Click);
            // 
            // lblRepSauvegarde
            // 
            this.lblRepSauvegarde.AutoSize = true;
            this.lblRepSauvegarde.Location = new System.Drawing.Point(12, 65);
            this.lblRepSauvegarde.Name = "lblRepSauvegarde";
            this.lblRepSauvegarde.Text = "Répertoire de sauvegarde :";
            // 
            // txtRepSauvegarde
            // 
            this.txtRepSauvegarde.Location = new System.Drawing.Point(12, 85);
            this.txtRepSauvegarde.Name = "txtRepSauvegarde";
            this.txtRepSauvegarde.Size = new System.Drawing.Size(420, 20);
            this.txtRepSauvegarde.TabIndex = 2;
            // 
            // btnRepSauvegarde
            // 
            this.btnRepSauvegarde.Location = new System.Drawing.Point(440, 83);
            this.btnRepSauvegarde.Name = "btnRepSauvegarde";
            this.btnRepSauvegarde.Size = new System.Drawing.Size(30, 23);
            this.btnRepSauvegarde.TabIndex = 3;
            this.btnRepSauvegarde.Text = "...";
            this.btnRepSauvegarde.Click += new System.EventHandler(this.btnRepSauvegarde_Click);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Location = new System.Drawing.Point(296, 120);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(85, 25);
            this.btnEnregistrer.TabIndex = 4;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(387, 120);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(85, 25);
            this.btnAnnuler.TabIndex = 5;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // frmParam
            // 
            this.ClientSize = new System.Drawing.Size(484, 157);
            this.Controls.Add(this.lblRepTravail);
            this.Controls.Add(this.txtRepTravail);
            this.Controls.Add(this.btnRepTravail);
            this.Controls.Add(this.lblRepSauvegarde);
            this.Controls.Add(this.txtRepSauvegarde);
            this.Controls.Add(this.btnRepSauvegarde);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paramétrage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
