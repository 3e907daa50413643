/*
 * Serves the program's fixed strings by integer id from one static dictionary, built once by the
 * type initializer. Ids are arbitrary numbers, not positions: they are sparse and not sorted, so
 * their order in the initializer does not matter. Values may repeat, as "Importer" does under 6030
 * and 6308 and "Rapport" under 5812 and 6264, but ids may not. Some entries are fragments meant to
 * be joined: 4730 and 5276 start with a backslash to follow a folder path, and 5122 starts with
 * \r\n to open a new indented line.
 */
using System.Collections.Generic;

namespace Quatevia.ENCC.RAMSECE
{
    /// <summary>
    /// Table des chaînes du programme, lues par leur identifiant (écran AGGIR/PATHOS, service VerRamsece)
    /// </summary>
    public static class TableChaines
    {
        /// <summary>
        /// The collection initializer calls Add for each pair. A duplicate id therefore throws
        /// ArgumentException during type initialization, and every later use of TableChaines then
        /// fails with TypeInitializationException. A new string needs an id that none of the listed
        /// entries already uses.
        /// </summary>
        private static readonly Dictionary<int, string> _chaines = new Dictionary<int, string>
        {
            // ucAggirPathos : textes, titres et messages
            { 1946, " - Trimestre : " },
            { 2208, "Fonction indisponible" },
            { 2248, ".html" },
            { 2262, "CSV.csv" },
            { 2286, "Microsoft Sans Serif" },
            { 4730, "\\AggirPathos.errors.html" },
            { 4778, "ERREUR" },
            { 4794, "Rapport de l'import AGGIR/PATHOS : " },
            { 4856, "Import du fichier AGGIR/PATHOS" },
            { 4928, "Les données suivantes sont absentes ou incorrectes :" },
            { 5122, "\r\n  - L'établissement " },
            { 5196, "Aucun fichier AGGIR/PATHOS n'a été choisi." },
            { 5238, "Importation" },
            { 5264, ".xml" },
            { 5276, "\\Xsl\\xslControle.xsl" },
            { 5312, "Import AGGIR/PATHOS" },
            { 5338, "L'import ne peut aboutir car il existe des anomalies bloquantes. Veuillez les corriger dans votre fichier et recommencer la procédure." },
            { 5436, "Rapport de l'import AGGIR/PATHOS" },
            { 5494, "L'import a été réalisé sans anomalie bloquante." },
            { 5562, "Aucun fichier à visualiser." },
            { 5642, "Suppression" },
            { 5670, "Etes-vous sûr de vouloir supprimer le chemin d'accès et les données importées ?" },
            { 5812, "Rapport" },
            { 5830, "repDetailErr" },
            { 5858, "Import du fichier AGGIR/PATHOS" },
            { 5982, "Rapport d'import" },
            { 6030, "Importer" },
            { 6174, "Emplacement du fichier AGGIR/PATHOS à importer :" },
            { 6264, "Rapport" },
            { 6308, "Importer" },
            { 6348, "Emplacement du fichier à importer :" },
            { 6758, "Détail des erreurs" },
            // ucAggirPathos : noms des contrôles et clés de ressources
            { 2330, "lblTitre" },
            { 4370, "label2" },
            { 4450, "label1" },
            { 5958, "lkbRapport" },
            { 6004, "btnImporter" },
            { 6056, "txtEmplacementSauvegarde" },
            { 6108, "lblEmplacementFichierSauvegarde" },
            { 6240, "linkLabel1" },
            { 6290, "button2" },
            { 6328, "textBox1" },
            { 6480, "button1.Image" },
            { 6510, "button1" },
            { 6528, "button3.Image" },
            { 6558, "button3" },
            { 6576, "btnClear.Image" },
            { 6608, "btnClear" },
            { 6628, "btnCheminSauvegarde.Image" },
            { 6682, "btnCheminSauvegarde" },
            { 6724, "lkbDetailErreur" },
            { 6798, "button4.Image" },
            { 6828, "button4" },
            { 6846, "button5.Image" },
            { 6876, "button5" },
            { 6894, "ucAggirPathos" },
            // VerRamsece_Srv : paramètres SQL (propriétés de VerRamsece), contextes et messages
            { 21690, "NbJourRecueil" },
            { 21720, "DateDebRecueil" },
            { 21752, "DateFinRecueil" },
            { 21784, "VerFicVarComp" },
            { 21814, "VerFicMin" },
            { 21836, "DateFicMin" },
            { 21860, "VerFicEtpReel" },
            { 21890, "DateFicEtpReel" },
            { 21922, "VerFicEtpCal" },
            { 21950, "DateFicEtpCal" },
            { 21980, "EnregistrerVerRamsece" },
            { 22026, "RecupererLesVerRamsece" },
            { 22074, "ChargerVerRamsece" },
            { 14658, "TransformationEnListObjet" },
            { 22196, "SupprimerVerRamsece" },
            { 14712, "Impossible de supprimer la table " },
            { 14770, "Impossible de créer la table " },
            { 22112, "Impossible de supprimer les versions des fichiers RAMSECE." }
        };

        /// <summary>
        /// Retourne la chaîne de l'identifiant
        /// </summary>
        public static string Chaine(int id)
        {
            // Uses the dictionary indexer, so an unknown id throws KeyNotFoundException instead of
            // returning null or an empty string: Chaine(5238) returns "Importation", while
            // Chaine(5239) throws.
            return _chaines[id];
        }
    }
}
