/*
 * Checks the RamseceBase data services one at a time on a fresh working folder. They cover
 * software parameters, opening the database file, establishments and the current one, FINESS key
 * checking, import records, and the writing of control errors. Values are read back through a new
 * service instance or a later call, so each assertion sees what was stored.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DAL;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Couche de données de RamseceBase : paramètres, établissements, fichiers importés, erreurs
    /// </summary>
    public class BaseDonneesTests
    {
        [Fact]
        public void ParamSrv_enregistre_et_relit_version_et_utilisateur()
        {
            Outils.NouveauDossierTravail();
            ParamSrv srv = new ParamSrv();
            // A new folder holds no stored version yet, which reads back as an empty string.
            Assert.Equal("", srv.ObtenirVersionLogiciel());

            srv.EnregistrerVersionLogiciel("2018.1.0.0");
            srv.EnregistrerUtilEnCours("durand");
            // The user is saved twice, and only the last value is expected back.
            srv.EnregistrerUtilEnCours("martin");

            // A second instance is used so the values come from storage and not from the first
            // object.
            ParamSrv relu = new ParamSrv();
            Assert.Equal("2018.1.0.0", relu.ObtenirVersionLogiciel());
            Assert.Equal("martin", relu.ObtenirUtilEnCours());
        }

        [Fact]
        public void GestionBase_signale_une_base_qui_ne_s_ouvre_pas()
        {
            string dossier = Outils.NouveauDossierTravail();
            // A directory with the database's file name cannot be opened as a database, and the
            // constructor must report this as a QuateviaException.
            Directory.CreateDirectory(Path.Combine(dossier, "Ramsece.db"));

            Assert.Throws<QuateviaException>(() => new GestionBase(new FileInfo(Path.Combine(dossier, "Ramsece.db"))));
        }

        [Fact]
        public void EtablissementSrv_enregistre_devient_courant_et_supprime()
        {
            Etablissement etab = Outils.NouvelEtablissement("T2");
            Assert.Equal(Outils.FINESS_VALIDE, etab.FINESS_Geo);
            Assert.Equal(Etablissement.EnumStatut.PRIVE_NON_LUCRATIF, etab.Statut);
            Assert.True(etab.EtabCourant);
            // Outils.NouvelEtablissement never sets PresencePUI, so it stays null.
            Assert.Null(etab.PresencePUI);

            Etablissement second = new Etablissement();
            second.FINESS_Geo = "130000011";
            second.RaisonSociale = "Résidence du Port";
            second.Statut = Etablissement.EnumStatut.PUBLIC_RATTACHE;
            second.PresencePUI = true;
            second.Trimestre = "T3";
            EtablissementSrv srv = new EtablissementSrv();
            // Saving with true makes this second establishment the current one in place of the
            // first.
            srv.Enregistrer(second, true);

            Assert.Equal(2, srv.RecupererLesEtablissement().Count);
            Etablissement courant = srv.RecupererEtabEnCours();
            Assert.Equal("130000011", courant.FINESS_Geo);
            Assert.Equal(true, courant.PresencePUI);
            Assert.Equal("T3", courant.Trimestre);

            srv.SupprimerEtablissement(courant);
            Assert.Equal(new[] { Outils.FINESS_VALIDE }, srv.RecupererLesEtablissement().Select(e => e.FINESS_Geo));
            // plus aucun établissement courant : le premier de la liste est repris
            Assert.Equal(Outils.FINESS_VALIDE, srv.RecupererEtabEnCours().FINESS_Geo);
        }

        [Fact]
        public void EtablissementSrv_un_etablissement_neuf_enregistre_de_nouveau_garde_sa_ligne()
        {
            Outils.NouveauDossierTravail();
            // saisi à l'écran (Id -1), puis son trimestre choisi à l'écran des résidents
            Etablissement etab = new Etablissement { FINESS_Geo = Outils.FINESS_VALIDE, RaisonSociale = "EHPAD Les Tilleuls" };
            EtablissementSrv srv = new EtablissementSrv();
            srv.Enregistrer(etab, true);
            etab.Trimestre = "T2";
            // The first save passes true to make it current. The second save, made after the
            // trimester changes, must update that same row, and Single would fail on a duplicate.
            srv.Enregistrer(etab);

            Assert.Equal("T2", srv.RecupererLesEtablissement().Single().Trimestre);
        }

        [Fact]
        public void VerifFiness_controle_la_cle()
        {
            // The key must check out on nine-character codes, and a letter in the department part
            // as in 2A is accepted. A wrong key, eight characters, a letter in the body or another
            // symbol all fail.
            Assert.True(EtablissementSrv.VerifFiness("750000010"));
            Assert.True(EtablissementSrv.VerifFiness("2A0000016"));
            Assert.False(EtablissementSrv.VerifFiness("750000011"));
            Assert.False(EtablissementSrv.VerifFiness("75000001"));
            Assert.False(EtablissementSrv.VerifFiness("7500000X0"));
            Assert.False(EtablissementSrv.VerifFiness("7|0000010"));
        }

        [Fact]
        public void FichierImportSrv_enregistre_relit_et_annule_un_fichier()
        {
            Outils.NouvelEtablissement("T1");
            FichierImportSrv srv = new FichierImportSrv();
            // The arguments are record id 0, path, import flag, line count, then blocking and
            // non-blocking error counts, in the order the assertions below read them back.
            srv.EnregistrerFichierImporter(0, "/donnees/RESIDENT.ANO", true, 12, 1, 2);

            FichierImport fic = srv.RecupererFichierImportParId(0);
            Assert.Equal("/donnees/RESIDENT.ANO", fic.CheminFichier);
            Assert.True(fic.ImportOK);
            Assert.Equal(12, fic.NbLignes);
            Assert.Equal(1, fic.NbErreurB);
            Assert.Equal(2, fic.NbErreurNB);
            // The establishment lists six records, more than the single one saved here.
            Assert.Equal(6, srv.RecupererFichierImporter().Count);

            // Cancelling for the residents step clears the flag and empties the path, while the
            // record itself can still be read.
            srv.AnnulerFichierImporte(0, EnumEtape.B_IMPORT_RESID);
            fic = srv.RecupererFichierImportParId(0);
            Assert.False(fic.ImportOK);
            Assert.Equal("", fic.CheminFichier);
        }

        [Fact]
        public void EnregistrerDsControl_ecrit_le_detail_et_la_synthese_par_code()
        {
            Etablissement etab = Outils.NouvelEtablissement("T1");
            ControlerSrv srv = new ControlerSrv();
            dsControle ds = new dsControle();
            ds.FichierEnControl = new FichierImport(0, "/donnees/RESIDENT.ANO");
            // Each added error raises NbErreurB or NbErreurNB according to its blocking flag: two
            // blocking R01 errors and one non-blocking R02 error.
            srv.AjouterErreurDsControl(ds, "R01", "Sexe absent", "ligne 1", true, 1);
            srv.AjouterErreurDsControl(ds, "R01", "Sexe absent", "ligne 3", true, 3);
            srv.AjouterErreurDsControl(ds, "R02", "Date douteuse", "ligne 2", false, 2);
            Assert.Equal(2, ds.FichierEnControl.NbErreurB);
            Assert.Equal(1, ds.FichierEnControl.NbErreurNB);

            // Four is the line count the rates are computed on, and detail.csv is written under
            // the establishment's file folder.
            srv.EnregistrerDsControl(ds, true, 4, "detail.csv");

            string[] detail = File.ReadAllLines(etab.CheminFichiers + "detail.csv");
            // Three errors give four lines. The last line holds the non-blocking R02 as code,
            // name, quoted text, a one-letter marker and its line number.
            Assert.Equal(4, detail.Length);
            Assert.Equal("R02;Date douteuse;\"ligne 2\";A;2", detail[3]);

            List<dsControle.ERREUR_SYNTHESERow> synthese = ds.ERREUR_SYNTHESE.Rows.Cast<dsControle.ERREUR_SYNTHESERow>().ToList();
            // The synthesis holds one row per code, with its count and blocking flag.
            Assert.Equal(new[] { "R01", "R02" }, synthese.Select(r => r.Code));
            Assert.Equal(new[] { 2, 1 }, synthese.Select(r => r.NbErreur));
            Assert.Equal(new[] { true, false }, synthese.Select(r => r.Bloquant));
            // R01 has 2 errors over 4 lines, giving 50.00%. The comma is replaced because the
            // decimal separator depends on the culture.
            Assert.Equal("50.00%", synthese[0].Taux.Replace(",", "."));

            FichierImport fic = new FichierImportSrv().RecupererFichierImportParId(0);
            // True was passed as the import flag, yet the stored record is not OK and holds the
            // two blocking errors.
            Assert.False(fic.ImportOK);
            Assert.Equal(2, fic.NbErreurB);
        }
    }
}
