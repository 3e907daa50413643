using Ionic.Zip;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;

namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {

        /// <summary>
        /// Service d'export (de sorties décisionnelles ou d'exports pour échanges ePMSI)
        /// </summary>
        public interface Iexporter
        {
            /// <summary>
            ///  Export des fichiers nécessaire pour répondre à l'echange ePMSI
            /// </summary>
            /// <param name="nomfichier">fichier ePMSI a exporter</param>
            void exportEPmsi(string nomfichier);

            /// <summary>
            ///  Génération de l'export de la base Ramsece
            /// </summary>
            /// <param name="finess">finess de l'etablissement exportant</param>
            /// <param name="annee">année de la période</param>
            /// <param name="periode">période exportable</param>
            /// <param name="statut">statut de l'export. 2:applicatif pour la phase de codage, 4:final pour la phase d'envoi</param>
            /// <param name="champpmsi">champ pmsi export (MCO, SSR, autres->ramsce)</param>
            /// <param name="typeArchive">type de l'archive</param>
            /// <param name="SignatureApplication">Identification de l'applicatif pour générer le champ DOMAINE_GENERATEUR_EPMSI dans le fichier du sommaire</param>
            void GenerationArchiveExport(string finess, int annee, int periode, string statut, string champpmsi,string typeArchive,string SignatureApplication);
        }
    }
}
