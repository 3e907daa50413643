/*
 * Covers the resident import that Resident_Srv.Importer performs on a signed .ano file, and the
 * state it leaves behind. The tests start from a fresh establishment from
 * Outils.NouvelEtablissement with step A_IDENT_ETAB validated. A correct file then stores the
 * residents, validates B_IMPORT_RESID, makes the following steps visible, marks import record 0 as
 * OK and copies the file into the establishment's input folder as RESIDENT.ANO. Files with
 * blocking errors store no resident and leave the step and the record unvalidated. A line without
 * its FP number makes Importer throw instead of reporting.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Import et contrôle du fichier des résidents (Resident_Srv.Importer, comme l'écran Résidents)
    /// </summary>
    public class ResidentsTests
    {
        [Fact]
        public void Importer_un_fichier_correct_enregistre_les_residents_et_valide_l_etape()
        {
            Etablissement etab = Outils.NouvelEtablissement("T2");
            // The resident import is tested with the establishment step already validated, as
            // after the first screen.
            new EtapeSrv().ValiderEtape(EnumEtape.A_IDENT_ETAB);
            string fichier = Outils.FichierTroisResidents();

            dsControle ds = new Resident_Srv().Importer(fichier);

            Assert.Equal(0, ds.ERREUR.Rows.Count);
            Resident[] residents = new Resident_Srv().ObtenirListeResident().ToArray();
            Assert.Equal(new[] { "RES001", "RES002", "RES003" }, residents.Select(r => r.IIR));
            Assert.Equal(new[] { 1, 2, 3 }, residents.Select(r => r.NumFP));
            Assert.Equal(new[] { "F", "M", "F" }, residents.Select(r => r.Sexe));
            Assert.Equal("15/03/1940", residents[0].DateNaissanceAffichage);
            // Expected ages come from Outils.Age on the same birth dates, so the check does not
            // depend on today's date.
            Assert.Equal(new[] { Outils.Age("19400315"), Outils.Age("19321120"), Outils.Age("19450702") }, residents.Select(r => r.Age));
            // NumRA3 values are sorted before comparing, so the test fixes the set 1 to 3 but not
            // which resident gets which.
            Assert.Equal(new[] { 1, 2, 3 }, residents.Select(r => r.NumRA3).OrderBy(n => n));

            Assert.True(new EtapeSrv().RecupererEtape(EnumEtape.B_IMPORT_RESID).Valide);
            Assert.True(new EtapeSrv().RecupererVisibilite(EnumEtape.C_IMPORT_AGGIR));
            Assert.True(new EtapeSrv().RecupererVisibilite(EnumEtape.D_FICHIER));
            FichierImport fic = new FichierImportSrv().RecupererFichierImportParId(0);
            Assert.True(fic.ImportOK);
            Assert.Equal(fichier, fic.CheminFichier);
            // RepFichierIn must end with a path separator, since the file name is appended to it
            // directly.
            Assert.Equal(File.ReadAllText(fichier), File.ReadAllText(etab.RepFichierIn + "RESIDENT.ANO"));
        }

        [Fact]
        public void Ecran_changer_de_trimestre_montre_le_rapport_de_l_import_du_trimestre()
        {
            Outils.ResidentsImportes("T2");
            using (new BoitesDeMessage())
            using (frmMainBase fenetre = new frmMainBase())
            {
                // ucResidents is hosted in a bare frmMainBase so its load logic runs without the
                // full menu.
                ucResidents ecran = new ucResidents();
                fenetre.Controls.Add(ecran);
                fenetre.Show();
                Application.DoEvents();
                ComboBox trimestre = (ComboBox)ecran.Controls.Find("cbTrimestre", true)[0];
                // Selecting index 2 and then 1 forces a change back to the second quarter, so the
                // screen reloads the T2 import result.
                trimestre.SelectedIndex = 2;
                trimestre.SelectedIndex = 1;

                // import du T2 réussi sans erreur : le lien du rapport, pas celui du détail des erreurs
                Assert.Equal("T2", Etat.EtabEnCours.Trimestre);
                Assert.True(ecran.Controls.Find("lkbRapport", true)[0].Visible);
                Assert.False(ecran.Controls.Find("lkbDetailErreur", true)[0].Visible);
            }
        }

        [Fact]
        public void Importer_refuse_une_signature_fausse_et_un_numero_FP_en_double()
        {
            Outils.NouvelEtablissement("T2");
            new EtapeSrv().ValiderEtape(EnumEtape.A_IDENT_ETAB);
            // The line is signed with RES002 and then altered to RES009, so its header no longer
            // matches its content.
            string ligneFalsifiee = Outils.LigneResident("ANO00000000000002", "19321120", "M", "RES002", "2").Replace("RES002", "RES009");
            string fichier = Outils.EcrireFichier("residents.ano",
                Outils.LigneResident("ANO00000000000001", "19400315", "F", "RES001", "1"),
                ligneFalsifiee,
                Outils.LigneResident("ANO00000000000003", "19450702", "F", "RES003", "1"),
                Outils.LigneResident("ANO00000000000004", "1945XX02", "F", "RES004", "4"));

            dsControle ds = new Resident_Srv().Importer(fichier);

            dsControle.ERREURRow[] erreurs = ds.ERREUR.Rows.Cast<dsControle.ERREURRow>().ToArray();
            Assert.All(erreurs, e => Assert.True(e.Bloquant));
            Assert.Equal(new[] { 2, 3, 4 }, erreurs.Select(e => e.NumeroLigne));
            Assert.Equal("L'enregistrement ne comporte pas d'en-tête valide.", erreurs[0].CodeControle);
            Assert.Equal("L'enregistrement comporte un Numéro FPP déjà utilisé.", erreurs[1].CodeControle);
            Assert.Equal("L'enregistrement comporte une date de naissance invalide.", erreurs[2].CodeControle);
            Assert.Empty(new Resident_Srv().ObtenirListeResident());
            Assert.False(new EtapeSrv().RecupererEtape(EnumEtape.B_IMPORT_RESID).Valide);
            Assert.False(new FichierImportSrv().RecupererFichierImportParId(0).ImportOK);

            // rapport CSV de l'écran : la synthèse des erreurs sous les noms de ses colonnes
            string csv = Path.Combine(Etat.CheminTravail, "rapport.csv");
            // The report is read back with Encoding.Default; its first line is the section title
            // and its second the column header.
            new Resident_Srv().GenererCSVStandard(ds, csv);
            Assert.Equal(new[] { "-> SynthèseErreurs", "Code;Libelle;NbErreur;Taux;Bloquant" }, File.ReadLines(csv, Encoding.Default).Take(2));
        }

        [Fact]
        public void Importer_une_ligne_sans_numero_FP_echoue_sans_valider_l_etape()
        {
            Outils.NouvelEtablissement("T2");
            new EtapeSrv().ValiderEtape(EnumEtape.A_IDENT_ETAB);
            // Builds a resident line by hand from the format prefix, anonymous number, birth date,
            // sex and IIR padded to 50 characters but without an FP number. It is then signed with
            // MagicSign_8, so the header is valid and only the missing field is wrong.
            string texte = LIGNE_ANO.FORMAT_ANO + "ANO00000000000002" + "19321120" + "M" + "RES002".PadRight(50);
            string fichier = Outils.EcrireFichier("residents.ano", Outils.LigneResident("ANO00000000000001", "19400315", "F", "RES001", "1"),
                "#ENTETE#" + QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign.MagicSign_8(texte) + texte);

            // This case is thrown as QuateviaException rather than reported as a row in the
            // dataset.
            Assert.Throws<QuateviaException>(() => new Resident_Srv().Importer(fichier));

            Assert.False(new EtapeSrv().RecupererEtape(EnumEtape.B_IMPORT_RESID).Valide);
            Assert.False(new FichierImportSrv().RecupererFichierImportParId(0).ImportOK);
        }
    }
}
