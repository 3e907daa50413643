using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;

namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {

        /// <summary>
        /// service de récupération de fichier spécifique d'un logiciel depuis un applicatif
        /// </summary>
        public interface IFichierSortieSrv
        {


            /// <summary>
            /// Procédure permettant de générer un fichier de synthèse suite à l'export
            /// </summary>
            void GenererFichierSynthese(string nomfichierxml, string nomfichierhtml);
        }
    }
}
