/*
 * Checks the three collection imports that follow the resident import: minutes per resident, real
 * staff counts and computed activity totals. Each test first calls Outils.ResidentsImportes for
 * T2, then writes a CSV file whose first line comes from Outils.LigneCle with a key name, DATE and
 * a version. It passes that file to the matching service's control method. A file with any
 * blocking error stores none of its rows, which the tests confirm by reading the lists back empty;
 * a correct file is stored and its version and date are kept in VerRamsece. Importing the
 * residents again empties all three collections.
 */
using System.Linq;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Xunit;

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Recueils des minutes, des ETP réels et des ETP calculés (services sans écran), après l'import des résidents
    /// </summary>
    public class RecueilsTests
    {
        /// <summary>
        /// Written into every key line and expected back in the VerRamsece date fields.
        /// </summary>
        private const string DATE = "20180630";

        /// <summary>
        /// Loads the stored VerRamsece, sets NbJourRecueil to 7 and controls the minutes file
        /// against it; a correct file then reads 7 back from the stored version.
        /// </summary>
        private static dsControle ControlerMinutes(params string[] lignes)
        {
            VerRamsece ver = new VerRamsece_Srv().ChargerVerRamsece();
            ver.NbJourRecueil = 7;
            return new RecueilMinutes_Srv().ControleFichierRecueilMinutes(Outils.EcrireFichier("minutes.csv", lignes), ver);
        }

        /// <summary>
        /// Keeps only blocking errors, in the dataset's row order, which the tests compare with
        /// expected control names and line numbers.
        /// </summary>
        private static dsControle.ERREURRow[] Bloquantes(dsControle ds)
        {
            return ds.ERREUR.Rows.Cast<dsControle.ERREURRow>().Where(e => e.Bloquant).ToArray();
        }

        [Fact]
        public void Minutes_un_fichier_correct_est_enregistre_avec_sa_version()
        {
            Outils.ResidentsImportes("T2");
            // Fields are separated by semicolons; the first is the resident IIR and the fourth the
            // minute count, as the assertions on IIR and NbMinute show.
            dsControle ds = ControlerMinutes(Outils.LigneCle("fichier_RecueilMinutes", DATE, "M2", "7"),
                "RES001;01;01;30;1", "RES002;02;99;45;1", "RES003;99;02;15;1");

            Assert.Empty(Bloquantes(ds));
            Minute[] minutes = new RecueilMinutes_Srv().ObtenirListeMinutes().ToArray();
            Assert.Equal(new[] { "RES001", "RES002", "RES003" }, minutes.Select(m => m.IIR));
            Assert.Equal(new[] { "30", "45", "15" }, minutes.Select(m => m.NbMinute));
            // Each stored minute row carries the anonymous id of the resident it belongs to, in
            // the same order as the resident list.
            Assert.Equal(new Resident_Srv().ObtenirListeResident().Select(r => r.Id), minutes.Select(m => m.NumAnonyme));
            VerRamsece ver = new VerRamsece_Srv().ChargerVerRamsece();
            Assert.Equal("M2", ver.VerFicMin);
            Assert.Equal(DATE, ver.DateFicMin);
            Assert.Equal(7, ver.NbJourRecueil);
        }

        [Fact]
        public void Minutes_une_cle_fausse_ou_un_nombre_de_minutes_invalide_bloquent()
        {
            Outils.ResidentsImportes("T2");
            // The key name fichier_Recueil instead of fichier_RecueilMinutes fails the first-line
            // check and nothing is stored.
            dsControle.ERREURRow cle = Bloquantes(ControlerMinutes(Outils.LigneCle("fichier_Recueil", DATE, "M2", "7"), "RES001;01;01;30;1")).Single();
            Assert.Equal(Controle.LIB_CSYNTAXE_PREMIERELIGNEFICHIER_NONVALIDE, cle.NomControle);
            Assert.Empty(new RecueilMinutes_Srv().ObtenirListeMinutes());
            // An empty day count in the key line also blocks on its own.
            Assert.StartsWith("#9476", Bloquantes(ControlerMinutes(Outils.LigneCle("fichier_RecueilMinutes", DATE, "M2", ""), "RES001;01;01;30;1")).Single().NomControle);
            // A decimal comma in the minute count, as in 30,5, is rejected as a format error whose
            // code ends with the NbMinute field name.
            dsControle.ERREURRow virgule = Bloquantes(ControlerMinutes(Outils.LigneCle("fichier_RecueilMinutes", DATE, "M2", "7"), "RES001;01;01;30,5;1")).Single();
            Assert.Equal(Controle.LIB_CG004, virgule.NomControle);
            Assert.EndsWith(" : " + Controle.L2E_NbMinute, virgule.CodeControle);

            dsControle.ERREURRow[] erreurs = Bloquantes(ControlerMinutes(Outils.LigneCle("fichier_RecueilMinutes", DATE, "M2", "7"),
                "RES001;01;01;30;1", "RES002;02;99;trente;1", "RES999;99;02;15;1", "RES003;99;02;15;1"));
            Assert.Equal(new[] { "#014739", "RAMSECE.RM_103_CHAMPAlE_RESEXISTPAS" }, erreurs.Select(e => e.NomControle));
            Assert.Equal(new[] { 3, 4 }, erreurs.Select(e => e.NumeroLigne));
            Assert.Empty(new RecueilMinutes_Srv().ObtenirListeMinutes());
        }

        [Fact]
        public void EtpReel_un_fichier_correct_est_enregistre_avec_sa_version()
        {
            Outils.ResidentsImportes("T2");
            // The real-ETP key name comes from Etat._CleMD5_EtpReele; each row holds a staff type,
            // then counts ending with the total read back as NbTot.
            string fichier = Outils.EcrireFichier("etpreel.csv", Outils.LigneCle(Etat._CleMD5_EtpReele, DATE, "R1"),
                "APM;2;1;0;3", "ENC;1;0;0;1", "PNM;12;2;1;15", "PHA;1;0;0;1");

            Assert.Empty(Bloquantes(new RecueilETPReel_Srv().ControleFichierRecueilETP(fichier)));

            ETPReel[] etp = new RecueilETPReel_Srv().ObtenirListeETP().ToArray();
            Assert.Equal(new[] { "APM", "ENC", "PNM", "PHA" }, etp.Select(e => e.TypePersonnel));
            Assert.Equal(new[] { "3", "1", "15", "1" }, etp.Select(e => e.NbTot));
            VerRamsece ver = new VerRamsece_Srv().ChargerVerRamsece();
            Assert.Equal("R1", ver.VerFicEtpReel);
            Assert.Equal(DATE, ver.DateFicEtpReel);
        }

        [Fact]
        public void EtpReel_une_cle_fausse_ou_une_valeur_invalide_bloquent()
        {
            Outils.ResidentsImportes("T2");
            // RECUSE is the key the computed-ETP file uses, so giving it to the real-ETP control
            // fails with LIB_CG037.
            string cleFausse = Outils.EcrireFichier("etpreel.csv", Outils.LigneCle("RECUSE", DATE, "R1"), "APM;2;1;0;3");
            Assert.Equal(Controle.LIB_CG037, Bloquantes(new RecueilETPReel_Srv().ControleFichierRecueilETP(cleFausse)).Single().NomControle);
            Assert.Empty(new RecueilETPReel_Srv().ObtenirListeETP());

            string valeurs = Outils.EcrireFichier("etpreel.csv", Outils.LigneCle(Etat._CleMD5_EtpReele, DATE, "R1"),
                "APM;2;1;0;3", "XXX;1;0;0;1", "PNM;douze;2;1;15", "PHA;1;0;-1;1");
            dsControle.ERREURRow[] erreurs = Bloquantes(new RecueilETPReel_Srv().ControleFichierRecueilETP(valeurs));
            Assert.Equal(new[] { Controle.LIB_CG008, Controle.LIB_CG004, Controle.LIB_CG104 }, erreurs.Select(e => e.NomControle));
            Assert.Equal(new[] { 3, 4, 5 }, erreurs.Select(e => e.NumeroLigne));
            Assert.Empty(new RecueilETPReel_Srv().ObtenirListeETP());
        }

        [Fact]
        public void EtpCalcule_un_fichier_correct_est_enregistre_avec_sa_version()
        {
            Outils.ResidentsImportes("T2");
            // Rows hold an activity type and five numbers; the fourth number is stored as
            // NbTotMin.
            string fichier = Outils.EcrireFichier("etpcalc.csv", Outils.LigneCle("RECUSE", DATE, "C4"),
                "IDE;3;0;0;1200;3", "ASA_MP;0;5;0;2000;5");

            Assert.Empty(Bloquantes(new RecueilETPCalc_Srv().ControleFichierRecueilETP(fichier)));

            ETPCalc[] etp = new RecueilETPCalc_Srv().ObtenirListeETP().ToArray();
            Assert.Equal(new[] { "IDE", "ASA_MP" }, etp.Select(e => e.TypeActivite));
            Assert.Equal(new[] { "1200", "2000" }, etp.Select(e => e.NbTotMin));
            VerRamsece ver = new VerRamsece_Srv().ChargerVerRamsece();
            Assert.Equal("C4", ver.VerFicEtpCal);
            Assert.Equal(DATE, ver.DateFicEtpCal);
        }

        [Fact]
        public void EtpCalcule_une_cle_fausse_ou_une_valeur_invalide_bloquent()
        {
            Outils.ResidentsImportes("T2");
            // A key other than RECUSE is reported as an invalid control key.
            string cleFausse = Outils.EcrireFichier("etpcalc.csv", Outils.LigneCle("RECUETPR", DATE, "C4"), "IDE;3;0;0;1200;3");
            dsControle.ERREURRow cle = Bloquantes(new RecueilETPCalc_Srv().ControleFichierRecueilETP(cleFausse)).Single();
            Assert.Equal(Message.LIBELLE_CLE_CONTROLE_INVALIDE, cle.NomControle);
            Assert.Empty(new RecueilETPCalc_Srv().ObtenirListeETP());

            string valeurs = Outils.EcrireFichier("etpcalc.csv", Outils.LigneCle("RECUSE", DATE, "C4"),
                "IDE;3;0;0;1200;3", "SOINS;1;0;0;10;1", "ASA_H;0;0;-2;10;1", "IDE;3;0;0;1200");
            dsControle.ERREURRow[] erreurs = Bloquantes(new RecueilETPCalc_Srv().ControleFichierRecueilETP(valeurs));
            Assert.Equal(new[] { Message.LIBELLE_ERREUR_TYPEACTIV, Message.LIBELLE_ERREUR_ASA_H, Controle.LIB_CG002 }, erreurs.Select(e => e.NomControle));
            Assert.Equal(new[] { 3, 4, 5 }, erreurs.Select(e => e.NumeroLigne));
            Assert.Empty(new RecueilETPCalc_Srv().ObtenirListeETP());
        }

        [Fact]
        public void Reimporter_les_residents_annule_les_recueils()
        {
            Outils.ResidentsImportes("T2");
            // All three collections are imported first, and import record 5 is reported OK once
            // they are.
            ControlerMinutes(Outils.LigneCle("fichier_RecueilMinutes", DATE, "M2", "7"), "RES001;01;01;30;1", "RES002;02;99;45;1", "RES003;99;02;15;1");
            new RecueilETPReel_Srv().ControleFichierRecueilETP(Outils.EcrireFichier("etpreel.csv", Outils.LigneCle(Etat._CleMD5_EtpReele, DATE, "R1"), "APM;2;1;0;3"));
            new RecueilETPCalc_Srv().ControleFichierRecueilETP(Outils.EcrireFichier("etpcalc.csv", Outils.LigneCle("RECUSE", DATE, "C4"), "IDE;3;0;0;1200;3"));
            Assert.True(new FichierImportSrv().RecupererFichierImportParId(5).ImportOK);

            // Importing the resident file again discards the minutes, both ETP lists and every
            // stored version, and marks import records 3, 4 and 5 as not done.
            new Resident_Srv().Importer(Outils.FichierTroisResidents());

            Assert.Empty(new RecueilMinutes_Srv().ObtenirListeMinutes());
            Assert.Empty(new RecueilETPReel_Srv().ObtenirListeETP());
            Assert.Empty(new RecueilETPCalc_Srv().ObtenirListeETP());
            Assert.Empty(new VerRamsece_Srv().RecupererLesVerRamsece());
            Assert.All(new[] { 3, 4, 5 }, id => Assert.False(new FichierImportSrv().RecupererFichierImportParId(id).ImportOK));
        }
    }
}
