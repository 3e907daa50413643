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
            string dossier = Path.Combine(Path.GetTempPath(), "ramsece-tests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dossier);
            Etat.ChampPMSI = champPMSI.RAMSECE;
            Etat.ANNEE_EN_COURS = 2018;
            Etat.CheminTravail = dossier;
            Etat.CheminSauvegarde = dossier + "sauvegardes" + Path.DirectorySeparatorChar;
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
            Etat.EtabEnCours = new EtablissementSrv().RecupererEtabEnCours();
            return Etat.EtabEnCours;
        }

        /// <summary>
        /// Pointe le client e-POP (fichier livré à côté du programme) sur le serveur e-POP de 127.0.0.1:port
        /// </summary>
        public static void ConfigurerClientEPop(int port)
        {
            XmlDocument config = new XmlDocument();
            config.Load(EPOPClientConfiguration.FichierConfiguration);
            config.DocumentElement["DirectConnect"].InnerText = "false";
            config.DocumentElement["EpopServerIP"].InnerText = "127.0.0.1";
            config.DocumentElement["EpopServerPort"].InnerText = port.ToString();
            config.Save(EPOPClientConfiguration.FichierConfiguration);
        }
    }
}
