using System.Collections.Generic;
using System.Data;

namespace Quatevia.ENCC.RamseceBase
{
    namespace DOMAINE
    {
        #region énumérations

        /// <summary>
        /// Liste des étape de la dsiponibilté du produit
        /// </summary>
        public enum EnumEtape { 
            /// <summary>
            /// NULL is 0, so an EnumEtape field that was never assigned reads as NULL rather than
            /// as a real step.
            /// </summary>
            NULL=0,
            /// <summary>
            /// A step's visibility depends on the step before it, so keep these values consecutive
            /// and in processing order.
            /// </summary>
            A_IDENT_ETAB=1,
            B_IMPORT_RESID = 2,
            C_IMPORT_AGGIR = 3,
            D_FICHIER = 4,
            /// <summary>
            /// Z_TRANSMISSION has the highest value and is the last step.
            /// </summary>
            Z_TRANSMISSION=5
        }

        /// <summary>
        /// liste des statuts d'action
        /// </summary>
        public enum TypeSA
        {
            /// <summary>SAC</summary>
            SAC,

            /// <summary> SAMT </summary> 
            SAMT,

            /// <summary> SAMX </summary> 
            SAMX,

            /// <summary> SAMTP </summary> 
            SAMTP,

            /// <summary> SAMTM </summary> 
            SAMTM,

            /// <summary> SAspecifique </summary>
            SAspecifique,

            /// <summary> SA_INTERVENANT_SALARIE </summary>
            SA_INTERVENANT_SALARIE,

            /// <summary> SA_INTERVENANT_PERS_EXT </summary>
            SA_INTERVENANT_PERS_EXT,

            /// <summary> SA_INTERVENANT_INTERIM </summary>
            SA_INTERVENANT_INTERIM,

            /// <summary> SA_HORS_COMPTA_EXPLOIT </summary>
            SA_HORS_COMPTA_EXPLOIT
        }

        /// <summary>
        /// The explicit values fix the integer behind each member for casts. NON_DEF is 0, so an
        /// unset Code holds it.
        /// </summary>
        public enum champPMSI
        {
            /// <summary> NON_DEF </summary>
            NON_DEF = 0,

            /// <summary> MCO </summary>
            MCO = 1,

            /// <summary> SSR </summary>
            SSR = 2,
            
            /// <summary> HAD </summary>
            HAD=3,

            /// <summary> RAMSECE </summary>
            RAMSECE=4
        }


        #endregion

        #region Interface

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>
        public interface IErreur
        {
            int ID { get; set; }
            string Code { get; set; }
            int IDFichier { get; set; }
            string Libelle { get; set; }
            string Ligne { get; set; }
            bool Bloquant { get; set; }
            int NumLigne { get; set; }
        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>
        public interface ISA
        {
            string Code { get; set; }
            string Libelle { get; set; }
            /// <summary>
            /// An implementation can replace this List through the setter or leave it null, so
            /// check it before enumerating.
            /// </summary>
            List<string> lstNumUm { get; set; }
        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>

        public interface IAutreSection
        {
            string Code { get; set; }
            string Libelle { get; set; }
            List<string> ListLibelle { get; set; }
        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>
        public interface IFichierImport
        {
            int Id { get; set; }
            string TypeInformation { get; set; }
            string TitreFichier { get; set; }
            bool AImporter { get; set; }
            bool ImportOK { get; set; }
        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>
        public interface IFormat
        {
            IChampPMSI ChampPMSI { get; set; }
            List<IChampFormat> ChampFormat { get; set; }
        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>
        public interface IChampFormat
        {
            string Nom { get; set; }
            int Position { get; set; }
            int Longueur { get; set; }
            DbType TypeDonnees { get; set; }
            string Controle { get; set; }
            /// <summary>
            /// Valeur is typed object, so value types are boxed and must be cast back when read.
            /// </summary>
            object Valeur { get; set; }

        }

        /// <summary>
        /// Interface utilisée pour faire des tests unitaires sur le Repository
        /// </summary>

        public interface IChampPMSI
        {
            champPMSI Code { get; set; }
        }


        #endregion
    }
}
