/*
 * Checks the AGGIR/PATHOS import against three residents already imported by
 * Outils.ResidentsImportes (FP 1 F, FP 2 M, FP 3 F). It runs the import both through the service
 * directly and through the ucAggirPathos screen. Every test first builds its own working folder
 * and establishment, so import record ids and step flags start fresh. The checks cover the output
 * and anonymised files, the step and import record flags, the blocking errors and the rejection of
 * a non-XML file.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Import et contrôle du fichier AGGIR/PATHOS (AggirPathos_Srv.Importer) après l'import des résidents
    /// </summary>
    public class AggirPathosTests
    {
        [Fact]
        public void Importer_un_fichier_coherent_ecrit_les_fichiers_de_sortie_et_valide_l_etape()
        {
            Etablissement etab = Outils.ResidentsImportes("T2");
            // Resident 2 is given one year less than the age computed from its birth date, and no
            // blocking error is still expected, so that one-year gap is accepted.
            string fichier = Outils.FichierAggirPathos(
                "1", "F", Outils.Age("19400315").ToString(),
                "2", "M", (Outils.Age("19321120") - 1).ToString(),
                "3", "F", Outils.Age("19450702").ToString());

            dsControle ds = new AggirPathos_Srv().Importer(fichier);

            Assert.Equal(0, ds.FichierEnControl.NbErreurB);
            Assert.Equal(File.ReadAllText(fichier), File.ReadAllText(etab.RepExportFicSortie + "AggirPathos.xml"));
            XmlDocument anonyme = new XmlDocument();
            anonyme.Load(etab.RepExportFicSortie + "AggirPathos_ANO.xml");
            // NUMFP in the anonymised file must hold each resident's Id, in the order the resident
            // service returns them.
            string[] ids = new Resident_Srv().ObtenirListeResident().Select(r => r.Id.ToString()).ToArray();
            Assert.Equal(ids, anonyme.SelectNodes("//NUMFP").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal(new[] { "F", "M", "F" }, anonyme.SelectNodes("//SEXE").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.True(new EtapeSrv().RecupererEtape(EnumEtape.C_IMPORT_AGGIR).Valide);
            // Record id 1 is the one this import writes; the non-XML case reads the same id.
            Assert.True(new FichierImportSrv().RecupererFichierImportParId(1).ImportOK);
        }

        [Fact]
        public void Importer_signale_FP_inconnu_sexe_incoherent_et_resident_absent()
        {
            Etablissement etab = Outils.ResidentsImportes("T2");
            // FP 1 is given sex M although it was imported as F, FP 7 was never imported, and FPs
            // 2 and 3 are left out of the file.
            string fichier = Outils.FichierAggirPathos(
                "1", "M", Outils.Age("19400315").ToString(),
                "7", "F", "80");

            dsControle ds = new AggirPathos_Srv().Importer(fichier);

            dsControle.ERREURRow[] erreurs = ds.ERREUR.Rows.Cast<dsControle.ERREURRow>().ToArray();
            Assert.All(erreurs, e => Assert.True(e.Bloquant));
            // Rows with code INF06 are compared on NomControle instead, and the expected codes
            // follow the row order of the table.
            Assert.Equal(new[] { "PAT53", "R012", "FPM43", "FPM43" }, erreurs.Select(e => e.CodeControle == "INF06" ? e.NomControle : e.CodeControle));
            // The last two errors carry the FP numbers left out of the file, stored with
            // surrounding quotes that Trim removes.
            Assert.Equal(new[] { "2", "3" }, erreurs.Skip(2).Select(e => e.Erreur.Trim('"')));
            Assert.False(File.Exists(etab.RepExportFicSortie + "AggirPathos.xml"));
            Assert.False(File.Exists(etab.RepExportFicSortie + "AggirPathos_ANO.xml"));
            Assert.False(new EtapeSrv().RecupererEtape(EnumEtape.C_IMPORT_AGGIR).Valide);
        }

        [Fact]
        public void Le_lien_du_rapport_de_l_ecran_liste_les_erreurs_de_l_import()
        {
            Outils.ResidentsImportes("T2");
            using (BoitesDeMessage boites = new BoitesDeMessage())
            using (Form fenetre = new Form())
            {
                ucAggirPathos ecran = new ucAggirPathos();
                fenetre.Controls.Add(ecran);
                fenetre.Show();
                Application.DoEvents();
                ecran.Controls.Find("txtEmplacementSauvegarde", true)[0].Text = Outils.FichierAggirPathos("1", "M", Outils.Age("19400315").ToString());
                ((Button)ecran.Controls.Find("btnImporter", true)[0]).PerformClick();
                // Rows noted from dialogs closed during the import are dropped, so only the rows
                // of the report opened by the link remain.
                boites.LignesGrilles.Clear();

                // Control.OnClick is protected and is called through reflection; it raises the
                // link's Click handlers as a user click would, and BoitesDeMessage notes the
                // report grid's rows before closing it.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ecran.Controls.Find("lkbRapport", true)[0], new object[] { System.EventArgs.Empty });

                Assert.Contains(boites.LignesGrilles, l => l.Contains("PAT53"));
            }
        }

        [Fact]
        public void Importer_refuse_un_fichier_qui_n_est_pas_du_XML()
        {
            Outils.ResidentsImportes("T2");
            string fichier = Outils.EcrireFichier("aggirpathos.txt", "NUMFP;SEXE;AGE", "1;F;86");

            // A text file with semicolon-separated fields must be rejected as a whole with this
            // exact message.
            QuateviaException erreur = Assert.Throws<QuateviaException>(() => new AggirPathos_Srv().Importer(fichier));
            Assert.Equal("Fichier non valide", erreur.Message);
            Assert.False(new FichierImportSrv().RecupererFichierImportParId(1).ImportOK);
        }
    }
}
