using System;
using System.IO;
using System.Xml;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ePMSI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatevia.ENCC.RAMSECE.Tests
{
    /// <summary>
    /// Aides des tests : un répertoire de travail neuf par test et un établissement courant
    /// </summary>
    static class Outils
    {
        public const string FINESS_VALIDE = "750000010";

        /// <summary>
        /// Crée un répertoire de travail temporaire et le déclare dans l'état de l'application
        /// </summary>
        public static string NouveauDossierTravail()
        {
            // Each test gets its own GUID-named folder because Etat is static and shared, which is
            // also why the assembly disables parallel tests. The trailing separator lets callers
            // append names directly.
            string dossier = Path.Combine(Path.GetTempPath(), "ramsece-tests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dossier);
            Etat.ChampPMSI = champPMSI.RAMSECE;
            Etat.ANNEE_EN_COURS = 2018;
            Etat.CheminTravail = dossier;
            Etat.CheminSauvegarde = dossier + "sauvegardes" + Path.DirectorySeparatorChar;
            // Cleared so no establishment from an earlier test stays current.
            Etat.EtabEnCours = null;
            return dossier;
        }

        /// <summary>
        /// Enregistre un établissement courant au trimestre donné, comme l'écran établissement
        /// </summary>
        public static Etablissement NouvelEtablissement(string trimestre)
        {
            NouveauDossierTravail();
            Etablissement etab = new Etablissement();
            etab.FINESS_Geo = FINESS_VALIDE;
            etab.FINESS_Juridique = FINESS_VALIDE;
            etab.RaisonSociale = "EHPAD Les Tilleuls";
            etab.Statut = Etablissement.EnumStatut.PRIVE_NON_LUCRATIF;
            etab.OptionTarif = 1;
            etab.NbPlaceHP = 80;
            etab.NbPlaceHT = 2;
            etab.NbPlaceAJ = 0;
            etab.NbPlaceAideSoc = 40;
            etab.Trimestre = trimestre;
            new EtablissementSrv().Enregistrer(etab, true);
            // Read back so the returned object holds the values as stored.
            Etat.EtabEnCours = new EtablissementSrv().RecupererEtabEnCours();
            return Etat.EtabEnCours;
        }

        /// <summary>
        /// Pointe le client e-POP (fichier livré à côté du programme) sur le serveur e-POP de 127.0.0.1:port,
        /// et, si portProxy n'est pas 0, sur le proxy HTTP de 127.0.0.1:portProxy (connexion directe à e-PMSI ou non)
        /// </summary>
        public static void ConfigurerClientEPop(int port, int portProxy = 0, bool connexionDirecte = false)
        {
            XmlDocument config = new XmlDocument();
            config.Load(EPOPClientConfiguration.FichierConfiguration);
            // Each element must already exist in the configuration file, because the indexer gives
            // null for a missing one.
            config.DocumentElement["DirectConnect"].InnerText = connexionDirecte ? "true" : "false";
            config.DocumentElement["EpopServerIP"].InnerText = "127.0.0.1";
            config.DocumentElement["EpopServerPort"].InnerText = port.ToString();
            // A proxy port of 0 means no proxy. The host and port are written anyway.
            config.DocumentElement["UseProxy"].InnerText = portProxy > 0 ? "true" : "false";
            config.DocumentElement["ProxyHost"].InnerText = "127.0.0.1";
            config.DocumentElement["ProxyPort"].InnerText = portProxy.ToString();
            config.Save(EPOPClientConfiguration.FichierConfiguration);
        }

        /// <summary>
        /// Ligne signée du fichier des résidents (format ANO, 100 caractères)
        /// </summary>
        public static string LigneResident(string numAno, string dateNaissance, string sexe, string iir, string numFp)
        {
            // Format, then the ANO number padded to 17, the date, the sex, the IIR padded to 50,
            // and the FP on 4 digits ("1" becomes "0001"). PadRight never truncates, so longer
            // values shift the later fields.
            string texte = LIGNE_ANO_FORMAT + numAno.PadRight(17) + dateNaissance + sexe + iir.PadRight(50) + numFp.PadLeft(4, '0');
            // The signature covers the text and sits between #ENTETE# and it.
            return "#ENTETE#" + QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign.MagicSign_8(texte) + texte;
        }

        private const string LIGNE_ANO_FORMAT = Quatevia.ENCC.RAMSECE.SERVICE.LIGNE_ANO.FORMAT_ANO;

        /// <summary>
        /// Fichier des trois résidents (FP 1, 2 et 3 ; IIR RES001 à RES003), écrit dans le répertoire de travail
        /// </summary>
        public static string FichierTroisResidents()
        {
            return EcrireFichier("residents.ano",
                LigneResident("ANO00000000000001", "19400315", "F", "RES001", "1"),
                LigneResident("ANO00000000000002", "19321120", "M", "RES002", "2"),
                LigneResident("ANO00000000000003", "19450702", "F", "RES003", "3"));
        }

        /// <summary>
        /// Ecrit un fichier d'entrée dans le répertoire de travail
        /// </summary>
        public static string EcrireFichier(string nom, params string[] lignes)
        {
            string fichier = Path.Combine(Etat.CheminTravail, nom);
            File.WriteAllLines(fichier, lignes);
            return fichier;
        }

        /// <summary>
        /// Age à ce jour d'une personne née à la date (aaaammjj)
        /// </summary>
        public static int Age(string dateNaissance)
        {
            DateTime naissance = DateTime.ParseExact(dateNaissance, "yyyyMMdd", null);
            int age = DateTime.Now.Year - naissance.Year;
            // The year difference is lowered by one until this year's birthday is reached.
            return naissance > DateTime.Now.AddYears(-age) ? age - 1 : age;
        }

        /// <summary>
        /// Fichier AGGIR/PATHOS : un élément Resident (NUMFP, SEXE, AGE) par triplet
        /// </summary>
        public static string FichierAggirPathos(params string[] numFpSexeAge)
        {
            // NomFichierResident names the file written by FichierTroisResidents. GIR is always 2.
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<AggirPathos>\n  <NomFichierResident>residents.ano</NomFichierResident>\n");
            // Arguments must come in triplets; a leftover one or two throws
            // IndexOutOfRangeException.
            for (int i = 0; i < numFpSexeAge.Length; i += 3)
            {
                xml.Append("  <Resident>\n    <NUMFP>" + numFpSexeAge[i] + "</NUMFP>\n    <SEXE>" + numFpSexeAge[i + 1] + "</SEXE>\n    <AGE>" + numFpSexeAge[i + 2] + "</AGE>\n    <GIR>2</GIR>\n  </Resident>\n");
            }
            return EcrireFichier("aggirpathos.xml", xml.Append("</AggirPathos>").ToString());
        }

        /// <summary>
        /// Première ligne d'un fichier de recueil : clé MD5 (préfixe + date), date, version et champs suivants
        /// </summary>
        public static string LigneCle(string prefixe, string date, params string[] suite)
        {
            // The key is the MD5 of the prefix followed by the date. With no further fields, the
            // line ends with a semicolon.
            return new FichierImportSrv().CalculerCleMD5(prefixe + date) + ";" + date + ";" + string.Join(";", suite);
        }

        /// <summary>
        /// Ligne du fichier des variables complémentaires : hébergement permanent en unité d'hébergement, sans HAD
        /// </summary>
        public static string LigneVariablesCompl(string iir)
        {
            // The 12 fields written here are followed by 14 empty ones, giving 26 fields in all.
            return iir + ";HP;UH;;;N;;N;N;N;N;N" + new string(';', 14);
        }

        /// <summary>
        /// Etablissement courant du trimestre, étape établissement validée et fichier des trois résidents importé
        /// </summary>
        public static Etablissement ResidentsImportes(string trimestre)
        {
            Etablissement etab = NouvelEtablissement(trimestre);
            // The resident import is made after step A is validated, as the application requires.
            new EtapeSrv().ValiderEtape(EnumEtape.A_IDENT_ETAB);
            new Quatevia.ENCC.RAMSECE.SERVICE.Resident_Srv().Importer(FichierTroisResidents());
            return etab;
        }
    }
}
