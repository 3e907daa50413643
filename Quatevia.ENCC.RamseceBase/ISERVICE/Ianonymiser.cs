using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RamseceBase.DOMAINE;


namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {

        /// <summary>
        /// Service permettant d'anonymiser des fichiers
        /// </summary>
        public interface Ianonymiser
        {
            /// <summary>
            /// Procédure pour anonymiser les fichiers en fonction des fichiers à importer dans RS
            /// </summary>
            /// <param name="champpmsi">identifie le fonctionnement anonymisation en fonction du champpmsi (ramsece, mcom le...)</param>
            /// <param name="nomfichier">fichier à anonymiser</param>
            void AnonymisationFichier(string champpmsi, string nomfichier);

        }
    }
}
