using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Ferme les boîtes de message (et fenêtres modales) que l'écran ouvre pendant un test, en notant leur titre et leur texte ;
    /// une question reçoit la réponse donnée ; les lignes d'une grille affichée (fenêtre du rapport) sont notées aussi
    /// </summary>
    sealed class BoitesDeMessage : IDisposable
    {
        private readonly Timer _timer = new Timer();
        private readonly DialogResult _reponse;
        public readonly List<string> Titres = new List<string>();
        public readonly List<string> Textes = new List<string>();
        public readonly List<string> LignesGrilles = new List<string>();
        /// <summary>
        /// Saisie faite une fois dans la prochaine fenêtre modale qui n'est pas une boîte de message, qu'elle ferme elle-même
        /// </summary>
        public Action<Form> Saisie;

        public BoitesDeMessage(DialogResult reponse = DialogResult.Yes)
        {
            _reponse = reponse;
            // A WinForms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
            // message loop.
            _timer.Interval = 50;
            _timer.Tick += Fermer;
            _timer.Start();
        }

        private void Fermer(object sender, EventArgs e)
        {
            // The list is copied first because setting DialogResult closes forms and changes
            // OpenForms during the loop.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (form.Modal)
                {
                    // Only a modal form with a private msgbox_text field is treated as a message
                    // box.
                    FieldInfo texte = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (texte == null && Saisie != null)
                    {
                        Action<Form> saisie = Saisie;
                        // Saisie is cleared before the call, so it runs once even if the form is
                        // still open on the next tick.
                        Saisie = null;
                        saisie(form);
                        continue;
                    }
                    Titres.Add(form.Text);
                    Textes.Add(texte != null ? (string)texte.GetValue(form) : "");
                    foreach (DataGridView grille in form.Controls.OfType<DataGridView>())
                    {
                        LignesGrilles.AddRange(grille.Rows.Cast<DataGridViewRow>().Select(l => string.Join(";", l.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                    }
                    // Message boxes get the chosen reply; any other modal form is cancelled.
                    form.DialogResult = texte != null ? _reponse : DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }

    static class OpenFormsExtension
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }
    }
}
