using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.DOMAINE;


namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {


        /// <summary>
        /// Service de gestion des fichiers à importer dans RAMSECE
        /// </summary>
        public interface IFichierImportSrv
        {

            /// <summary>
            /// Procédure permettant d'enregistrer les fichiers à importer en BDD:
            /// supprime tous les fichiers a importer en base
            /// puis enregistre tous les fichiers à importer à partir d'une liste en paramètre
            /// </summary>
            /// <param name="listefichieraImporter">liste des fichiers à importer</param>
            void EnregistrerFichierImporter(List<FichierImport> listefichieraImporter);
            
            /// <summary>
            /// Récupère la liste des fichiers à importer depuis la BDD
            /// </summary>
            List<FichierImport> RecupererFichierImporter();

            /// <summary>
            /// Récupère un fichier spécifique par son id BDD
            /// </summary>
            /// <param name="id">identifiant du fichier à rechercher</param>
            FichierImport RecupererFichierImportParId(int id);
            
            /// <summary>
            /// Supprime touts les fichiers à importer de la BDD
            /// </summary>
            void SupprimerTousFichierImporter();
        }
    }
}
