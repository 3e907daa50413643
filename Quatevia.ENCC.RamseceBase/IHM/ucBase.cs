using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.Outils.Forms;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// Contrôle de base des écrans : chargement, enregistrement, annulation, suivi des modifications et erreurs
    /// </summary>
    public class ucBase : UserControl
    {
        /// <summary>
        /// Valeur de chaque contrôle de saisie à l'entrée dans le contrôle
        /// </summary>
        private Dictionary<Control, string> _valeursEntree = new Dictionary<Control, string>();

        #region Méthodes virtuelles
        public virtual void ChargerEcran()
        {
        }

        public virtual bool EnregistrerSaisie()
        {
            return true;
        }

        public virtual bool AnnulerSaisie()
        {
            return true;
        }
        #endregion

        #region Erreurs
        /// <summary>
        /// Shows the error without logging it. TraiterErreur below also writes it to the log as
        /// fatal.
        /// </summary>
        public void AfficherErreur(Exception ex)
        {
            frmBase.MontrerErreur(ex);
        }

        public void TraiterErreur(Exception ex)
        {
            LogManager.fatal(ex.ToString());
            frmBase.MontrerErreur(ex);
        }
        #endregion

        #region Suivi des modifications
        /// <summary>
        /// Abonne les contrôles de saisie contenus dans le contrôle : une valeur changée entre l'entrée dans le contrôle
        /// et sa validation signale une modification en cours
        /// </summary>
        public void GererEtatModif(Control parent)
        {
            // Input controls are subscribed and not searched further. Any other control is
            // searched recursively. Each call adds another pair of handlers, so this runs once per
            // control tree.
            foreach (Control controle in parent.Controls)
            {
                if (controle is TextBoxBase || controle is ComboBox || controle is RadioButton || controle is CheckBox)
                {
                    controle.Enter += new EventHandler(controle_Enter);
                    controle.Validated += new EventHandler(controle_Validated);
                }
                else
                {
                    GererEtatModif(controle);
                }
            }
        }

        private void controle_Enter(object sender, EventArgs e)
        {
            // Recorded on every entry, replacing any earlier value for the same control.
            _valeursEntree[(Control)sender] = ValeurControle((Control)sender);
        }

        /// <summary>
        /// Validation d'un contrôle de saisie : si sa valeur a changé depuis l'entrée, une modification est en cours
        /// </summary>
        public void controle_Validated(object sender, EventArgs e)
        {
            string valeurEntree;
            // Without a recorded entry value nothing is flagged. The entry is removed so the next
            // focus starts a fresh comparison. The flag is set here, never cleared.
            if (_valeursEntree.TryGetValue((Control)sender, out valeurEntree) && valeurEntree != ValeurControle((Control)sender))
            {
                Etat.ModifEnCours = true;
            }
            _valeursEntree.Remove((Control)sender);
        }

        private static string ValeurControle(Control controle)
        {
            if (controle is ComboBox)
            {
                // Index and text are joined so a change in either counts. For example index 2 with
                // text "B" gives "2B", and no selection gives "-1" followed by the text.
                return ((ComboBox)controle).SelectedIndex + controle.Text;
            }
            if (controle is RadioButton)
            {
                return ((RadioButton)controle).Checked.ToString();
            }
            if (controle is CheckBox)
            {
                return ((CheckBox)controle).Checked.ToString();
            }
            return controle.Text;
        }

        /// <summary>
        /// Vide un contrôle de saisie, ou les contrôles de saisie qu'il contient
        /// </summary>
        public void ViderControles(Control controle)
        {
            if (controle is TextBoxBase)
            {
                controle.Text = string.Empty;
            }
            else if (controle is ComboBox)
            {
                ((ComboBox)controle).SelectedIndex = -1;
            }
            else if (controle is RadioButton)
            {
                ((RadioButton)controle).Checked = false;
            }
            else if (controle is CheckBox)
            {
                ((CheckBox)controle).Checked = false;
            }
            else
            {
                // Input controls are never searched for children; containers are cleared
                // recursively. Clearing does not set the modification flag itself.
                foreach (Control enfant in controle.Controls)
                {
                    ViderControles(enfant);
                }
            }
        }
        #endregion
    }
}
