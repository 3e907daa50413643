using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;

namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {

        /// <summary>
        /// Service de gestion de l'indentification de l'établissement
        /// il permet l'enregistrement et la lecture des information d'indentité d'un établissement déterminé
        /// </summary>
        public interface IIdentificationSrv
        {
            /// <summary>
            /// Enregistre les informations de l'établissement
            /// </summary>
            /// <param name="identification">étnreprise contenant toutes les informations de l'établissement</param>
            void Enregistrer(Etablissement identification);

            /// <summary>
            /// Récuère les informations de l'étnreprise depuis la BDD
            /// </summary>
            Etablissement RecupererIdentification();

            
            /// <summary>
            /// Suppresion du FINESS
            /// </summary>
            void SupprimerIdentification(string finess);
        }
    }
}
