/*
 * Tests for the import of the complementary-variables file. Each test seeds residents with
 * Outils.ResidentsImportes("T2") and writes a CSV made of a key line followed by one line per
 * resident. It then runs the control, either directly through RecueilVariableCompl_Srv or through
 * the screen, and checks the dsControle error rows, the stored variables, the recorded file
 * version and whether step D_FICHIER is valid.
 */
using System.Linq;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Contrôle du fichier des variables complémentaires (RecueilVariableCompl_Srv) après l'import des résidents
    /// </summary>
    public class VariablesComplTests
    {
        /// <summary>
        /// Key prefix given to LigneCle for a valid file; the CG019 tests use another prefix
        /// instead.
        /// </summary>
        private const string PREFIXE = "RECUVARCOMPL";

        [Fact]
        public void Un_fichier_correct_enregistre_les_variables_et_valide_l_etape()
        {
            Outils.ResidentsImportes("T2");
            // The Replace calls alter the generated lines: RES001 gets "O" in the empty field that
            // follows two fields after UH, and RES002 gets PA instead of UH, while RES003 is left
            // as generated.
            string fichier = Outils.EcrireFichier("varcompl.csv", Outils.LigneCle(PREFIXE, "20180630", "V3"),
                Outils.LigneVariablesCompl("RES001").Replace(";UH;;;", ";UH;;O;"), Outils.LigneVariablesCompl("RES002").Replace(";UH;", ";PA;"), Outils.LigneVariablesCompl("RES003"));

            dsControle ds = new RecueilVariableCompl_Srv().ControleFichierRecueilVarCompl(fichier);

            // A correct file must raise neither blocking nor non-blocking errors.
            Assert.Equal(0, ds.FichierEnControl.NbErreurB);
            Assert.Equal(0, ds.FichierEnControl.NbErreurNB);
            VariableCompl[] variables = new RecueilVariableCompl_Srv().ObtenirListeVarCompl().ToArray();
            Assert.Equal(new[] { "RES001", "RES002", "RES003" }, variables.Select(v => v.IIR));
            // Each stored variable's NumAnonyme must equal the Id of the imported resident at the
            // same position.
            Assert.Equal(new Resident_Srv().ObtenirListeResident().Select(r => r.Id), variables.Select(v => v.NumAnonyme));
            Assert.All(variables, v => Assert.Equal("HP", v.TypeHebergement));
            Assert.Equal(new[] { "UH", "PA", "UH" }, variables.Select(v => v.TypePriseEnCharge));
            Assert.All(variables, v => Assert.Equal("N", v.HADTrim));
            // Only RES001 had that field filled by Replace, so the other two stay empty.
            Assert.Equal(new[] { "O", "", "" }, variables.Select(v => v.T2AuLongCours));
            // V3 is the version given on the key line.
            Assert.Equal("V3", new VerRamsece_Srv().ChargerVerRamsece().VerFicVarComp);
            Assert.True(new EtapeSrv().RecupererEtape(EnumEtape.D_FICHIER).Valide);
        }

        [Fact]
        public void Une_cle_fausse_bloque_l_import_CG019()
        {
            Outils.ResidentsImportes("T2");
            string fichier = Outils.EcrireFichier("varcompl.csv", Outils.LigneCle("AUTRE", "20180630", "V3"), Outils.LigneVariablesCompl("RES001"));

            dsControle ds = new RecueilVariableCompl_Srv().ControleFichierRecueilVarCompl(fichier);

            // Single also proves that the wrong key yields exactly one error and nothing for the
            // RES001 line.
            dsControle.ERREURRow erreur = ds.ERREUR.Rows.Cast<dsControle.ERREURRow>().Single();
            Assert.Equal(Controle.LIB_CG019, erreur.NomControle);
            Assert.True(erreur.Bloquant);
            Assert.Equal(1, erreur.NumeroLigne);
            // A blocking error means no variable is stored.
            Assert.Empty(new RecueilVariableCompl_Srv().ObtenirListeVarCompl());
            Assert.False(new EtapeSrv().RecupererEtape(EnumEtape.D_FICHIER).Valide);
        }

        [Fact]
        public void L_ecran_liste_l_erreur_d_une_cle_fausse_dans_la_fenetre_du_rapport()
        {
            Outils.ResidentsImportes("T2");
            // boites collects the rows shown in the report window's grid, which the assertion
            // reads from LignesGrilles.
            using (BoitesDeMessage boites = new BoitesDeMessage())
            using (Form fenetre = new Form())
            {
                ucRecueilVariableCompl ecran = new ucRecueilVariableCompl();
                fenetre.Controls.Add(ecran);
                fenetre.Show();
                // The search includes nested controls; Single fails if the import control is
                // absent or found twice.
                ucImportFichier import = (ucImportFichier)ecran.Controls.Find("fImpRecueilVariableCompl", true).Single();
                import.CheminTextBox = Outils.EcrireFichier("varcompl.csv", Outils.LigneCle("AUTRE", "20180630", "V3"), Outils.LigneVariablesCompl("RES001"));

                import.GererImportFichier();

                Assert.Contains(boites.LignesGrilles, l => l.Contains(Controle.LIB_CG019));
            }
        }

        [Fact]
        public void Un_champ_manquant_ou_un_resident_inconnu_bloque_la_ligne()
        {
            Outils.ResidentsImportes("T2");
            string ligneIncomplete = Outils.LigneVariablesCompl("RES002");
            string fichier = Outils.EcrireFichier("varcompl.csv", Outils.LigneCle(PREFIXE, "20180630", "V3"),
                Outils.LigneVariablesCompl("RES001"), ligneIncomplete.Substring(0, ligneIncomplete.Length - 1), Outils.LigneVariablesCompl("RES999"));

            dsControle ds = new RecueilVariableCompl_Srv().ControleFichierRecueilVarCompl(fichier);

            dsControle.ERREURRow[] erreurs = ds.ERREUR.Rows.Cast<dsControle.ERREURRow>().ToArray();
            Assert.Equal(new[] { Controle.LIB_CG002, Controle.LIB_CG014 }, erreurs.Select(e => e.NomControle));
            Assert.Equal(new[] { 3, 4 }, erreurs.Select(e => e.NumeroLigne));
            Assert.All(erreurs, e => Assert.True(e.Bloquant));
            // Even the valid RES001 line is not stored once a blocking error is present.
            Assert.Empty(new RecueilVariableCompl_Srv().ObtenirListeVarCompl());
        }
    }
}
