/*
 * Drives the establishment screen inside the main window the way a user would: each field is
 * focused, events are pumped, the value is set, and Valider is clicked. BoitesDeMessage closes the
 * dialogs the screen opens, noting their titles and texts and answering questions with Yes. The
 * saved establishments are then read back through EtablissementSrv and the shared Etat. The checks
 * also cover the step flags and the window title.
 */
using System.Linq;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Ecran établissement (ucEtablissements) dans la fenêtre principale, saisi comme par l'utilisateur
    /// </summary>
    public class EtablissementEcranTests
    {
        /// <summary>
        /// Entre dans chaque contrôle, y saisit sa valeur, puis clique sur Valider
        /// </summary>
        private static void SaisirEtValider(ucEtablissements ecran, string finess)
        {
            Saisir<TextBox>(ecran, "txtFinessGeo", c => c.Text = finess);
            Saisir<TextBox>(ecran, "txtFinessJurid", c => c.Text = Outils.FINESS_VALIDE);
            Saisir<TextBox>(ecran, "txtRaisonSociale", c => c.Text = "EHPAD Les Tilleuls");
            // Statut index 1 and the radio choices below are what the first test reads back as
            // PRIVE_NON_LUCRATIF, no PUI and PASA active.
            Saisir<ComboBox>(ecran, "cbStatut", c => c.SelectedIndex = 1);
            Saisir<ComboBox>(ecran, "cbOptTarifaire", c => c.SelectedIndex = 0);
            foreach (string radio in new[] { "rbPUI_Non", "rbPASA_Oui", "rbUHR_Non", "rbAlzheimer_Non", "rbUHRPASA_Non", "rbAlzheimerPASA_Non", "rbAutreUnite_Non" })
            {
                Saisir<RadioButton>(ecran, radio, c => c.Checked = true);
            }
            Saisir<TextBox>(ecran, "txtNbPlaceHP", c => c.Text = "80");
            Saisir<TextBox>(ecran, "txtNbPlaceHT", c => c.Text = "2");
            Saisir<TextBox>(ecran, "txtNbPlaceAJ", c => c.Text = "0");
            Saisir<TextBox>(ecran, "txtNbPlaceAideSoc", c => c.Text = "40");
            // Valider takes focus and events are pumped before the click, so the last text box
            // loses focus and its leave or validation handlers run first.
            Button valider = (Button)ecran.Controls.Find("btValider", true)[0];
            valider.Focus();
            Application.DoEvents();
            valider.PerformClick();
        }

        /// <summary>
        /// Focusing and then pumping events lets the previous control's leave and validation
        /// handlers and this control's enter handlers run before the value changes, in the order a
        /// user would trigger them.
        /// </summary>
        private static void Saisir<T>(Control ecran, string nom, System.Action<T> saisie) where T : Control
        {
            T controle = (T)ecran.Controls.Find(nom, true)[0];
            controle.Focus();
            Application.DoEvents();
            saisie(controle);
        }

        /// <summary>
        /// Showing the window and pumping events lets the screen's load handlers fill it before any
        /// field is used.
        /// </summary>
        private static ucEtablissements OuvrirEcran(frmMainBase fenetre)
        {
            ucEtablissements ecran = new ucEtablissements();
            ecran.Dock = DockStyle.Fill;
            fenetre.Controls.Add(ecran);
            fenetre.Show();
            Application.DoEvents();
            return ecran;
        }

        [Fact]
        public void Valider_enregistre_l_etablissement_courant_et_valide_l_etape()
        {
            Outils.NouveauDossierTravail();
            // The default answer Yes makes any confirmation question accept the entry.
            using (BoitesDeMessage boites = new BoitesDeMessage())
            using (frmMainBase fenetre = new frmMainBase())
            {
                ucEtablissements ecran = OuvrirEcran(fenetre);
                SaisirEtValider(ecran, Outils.FINESS_VALIDE);

                // A dialog titled Confirmation must have appeared during validation.
                Assert.Contains("Confirmation", boites.Titres);
                Etablissement courant = new EtablissementSrv().RecupererEtabEnCours();
                Assert.Equal(Outils.FINESS_VALIDE, courant.FINESS_Geo);
                Assert.Equal("EHPAD Les Tilleuls", courant.RaisonSociale);
                Assert.Equal(Etablissement.EnumStatut.PRIVE_NON_LUCRATIF, courant.Statut);
                Assert.Equal(false, courant.PresencePUI);
                Assert.Equal(true, courant.PASAEnActivite);
                Assert.Equal(80, courant.NbPlaceHP);
                Assert.True(courant.EtabCourant);
                // The shared Etat must follow the new current establishment, as must the main
                // window title checked below.
                Assert.Equal(Outils.FINESS_VALIDE, Etat.EtabEnCours.FINESS_Geo);
                Assert.True(new EtapeSrv().RecupererEtape(EnumEtape.A_IDENT_ETAB).Valide);
                // Validating step A also makes step B visible.
                Assert.True(new EtapeSrv().RecupererVisibilite(EnumEtape.B_IMPORT_RESID));
                Assert.Contains(Outils.FINESS_VALIDE + " - EHPAD Les Tilleuls", fenetre.Text);
            }
        }

        [Fact]
        public void Valider_un_autre_etablissement_l_enregistre_sans_changer_l_etablissement_courant()
        {
            Outils.NouvelEtablissement("T2");
            // Saving with false stores this second establishment without making it current, so the
            // one from Outils stays current.
            new EtablissementSrv().Enregistrer(new Etablissement { FINESS_Geo = "690000013", FINESS_Juridique = "690000013", RaisonSociale = "EHPAD Les Lilas",
                Statut = Etablissement.EnumStatut.PUBLIC_RATTACHE, OptionTarif = 1, PresencePUI = false, PASAEnActivite = false, UHREnActivite = false, UniteAlzheimer = false,
                UHR_PASA = false, Alzheimer_PASA = false, AutreUnite = false, NbPlaceHP = 60, NbPlaceHT = 0, NbPlaceAJ = 0, NbPlaceAideSoc = 0, Trimestre = "T2" }, false);
            using (BoitesDeMessage boites = new BoitesDeMessage())
            using (frmMainBase fenetre = new frmMainBase())
            {
                ucEtablissements ecran = OuvrirEcran(fenetre);
                // The row is found by the FINESS of its bound Etablissement and made the current
                // cell, which selects that establishment for editing.
                Saisir<DataGridView>(ecran, "grEtablissements", g => g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(l => ((Etablissement)l.DataBoundItem).FINESS_Geo == "690000013").Cells[0]);
                Saisir<TextBox>(ecran, "txtRaisonSociale", c => c.Text = "EHPAD Les Lilas du parc");
                Saisir<Button>(ecran, "btValider", c => c.PerformClick());

                // Editing a non-current establishment must update it while leaving the current
                // flag where it was, in storage, in Etat and in the title.
                Assert.Contains(new EtablissementSrv().RecupererLesEtablissement(), e => e.RaisonSociale == "EHPAD Les Lilas du parc" && !e.EtabCourant);
                Assert.Equal(Outils.FINESS_VALIDE, new EtablissementSrv().RecupererEtabEnCours().FINESS_Geo);
                Assert.Equal(Outils.FINESS_VALIDE, Etat.EtabEnCours.FINESS_Geo);
                Assert.Contains(Outils.FINESS_VALIDE + " - EHPAD Les Tilleuls", fenetre.Text);
            }
        }

        [Fact]
        public void Valider_refuse_une_cle_FINESS_fausse()
        {
            Outils.NouveauDossierTravail();
            using (BoitesDeMessage boites = new BoitesDeMessage())
            using (frmMainBase fenetre = new frmMainBase())
            {
                ucEtablissements ecran = OuvrirEcran(fenetre);
                // Only the key digit differs: 750000010 is valid, 750000011 is not.
                SaisirEtValider(ecran, "750000011");

                Assert.Contains("Vérifiez la saisie", boites.Titres);
                Assert.Contains(boites.Textes, t => t.Contains("FINESS géographique est invalide"));
                // The refused entry leaves the base empty.
                Assert.Empty(new EtablissementSrv().RecupererLesEtablissement());
            }
        }
    }
}
