using System;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// Actual FTE figures for one staff category, one row of the ETP_REEL table. The counts stay as
    /// text, as read from the file.
    /// </summary>
    public class ETPReel
    {
        // Colonnes (et paramètres SQL) de la table ETP_REEL
        public const string C_COL_CATEGORIE = "Categorie";
        public const string C_COL_NB_SALARIE = "NbSalarie";
        public const string C_COL_NB_EXTERNE = "NbExterne";
        public const string C_COL_SOUS_TRAIT = "NbSousTrait";
        /// <summary>
        /// The column is NbTotal while the property is NbTot, so map columns through these
        /// constants.
        /// </summary>
        public const string C_COL_TOTAL = "NbTotal";

        /// <summary>
        /// Id Etp Reel
        /// </summary>
        private Int32 _Id;

        /// <summary>
        /// Type personnel
        /// </summary>
        private String typePersonnel;

        /// <summary>
        /// Nombre de salarie
        /// </summary>
        private String nbSalarie;

        /// <summary>
        /// Nombre d'externes
        /// </summary>
        private String nbExterne;

        /// <summary>
        /// Nombre de sous traitants
        /// </summary>
        private String nbSousTrait;

        /// <summary>
        /// Nombre total
        /// </summary>
        private String nbTot;

        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        

        public String TypePersonnel
        {
            get { return typePersonnel; }
            set { typePersonnel = value; }
        }


        public String NbSalarie
        {
            get { return nbSalarie; }
            set { nbSalarie = value; }
        }


        public String NbExterne
        {
            get { return nbExterne; }
            set { nbExterne = value; }
        }


        public String NbSousTrait
        {
            get { return nbSousTrait; }
            set { nbSousTrait = value; }
        }


        public String NbTot
        {
            get { return nbTot; }
            set { nbTot = value; }
        }

        public ETPReel()
        {
            // Id stays -1 until a stored id is assigned, which tells a new instance from a loaded
            // row.
            _Id = -1;
        }






    }
}
