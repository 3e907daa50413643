using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.Runtime;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {
        /// <summary>
        /// Interfaces de la partie service qui gère les erreurs
        /// </summary>
        public interface IErreurSrv
        {

            /// <summary>
            /// Procédure qui enregistre une erreur
            /// </summary>
            /// <param name="lsterreur">liste des erreurs à enregistrer dans le fichier</param>
            void EnregistrerErreur(List<Erreur> lsterreur);

            /// <summary>
            /// Procédure qui supprime la liste des erreurs
            /// </summary>
            void SupprimerToutesErreur();
        }
    }
}
