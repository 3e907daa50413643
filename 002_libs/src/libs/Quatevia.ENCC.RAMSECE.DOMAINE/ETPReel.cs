using System;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    public class ETPReel
    {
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
            _Id = -1;
        }






    }
}
