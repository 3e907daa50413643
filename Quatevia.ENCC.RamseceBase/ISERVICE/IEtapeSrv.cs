using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.DOMAINE;
namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {

        /// <summary>
        /// Service de gestion des étapes de disponibilté de télécharger les fichiers de facturation
        /// </summary>
        public interface IEtapeSrv
        {
            /// <summary>
            /// Recupère la disponibilité du traitement pour une étape; avant, nous vérifions que son étape précédente a été traité
            /// </summary>
            /// <param name="typeetape">étape à vérifier</param>
            bool RecupererVisibilite(EnumEtape typeetape);

            /// <summary>
            /// Recupère l'étape où l'établissement en est
            /// </summary>
            /// <param name="typeetape">Identification de l'étape en cours</param>
            Etape RecupererEtape(EnumEtape typeetape);

            /// <summary>
            /// Enregistre les étapes dans la BDD
            /// </summary>
            /// <param name="lstEtape">liste des étapes que l'on souhaite enregistrer</param>
            void EnregistrerEtapes(List<Etape> lstEtape);

            /// <summary>
            /// MAJ d'une étape donnée
            /// </summary>
            /// <param name="Etape">étape contenant les informations a enregistrer puis les ID qui permetent de modifier l'étape en question dans la BASE</param>
            void MAJEtape(Etape Etape);

            /// <summary>
            /// supprime toutes les étapes disponibles en BDD
            /// </summary>
            void SupprimerEtapes();

            /// <summary>
            /// Vérifie que l'étape existe (table existante)
            /// </summary>
            /// <param name="TypeEtape">Numéro de l'étape à chercher</param>
            bool EtapeExist(EnumEtape TypeEtape);        
        
            /// <summary>
            /// Permet de créer la table Etape
            /// </summary>
            void CreationTableEtape();        
                
            /// <summary>
            /// Permet de mettre à jour la visibilité de toutes les étapes
            /// </summary>
            /// <param name="Visible">Booléen oui ou non. Il correspond à l'activation d'une étape ou non</param>
            void MAJTouteEtape(bool Visible);
        }
    }
}
