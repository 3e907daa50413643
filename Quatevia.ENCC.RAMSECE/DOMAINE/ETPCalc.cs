using System;

namespace Quatevia.ENCC.RAMSECE.DOMAINE
{
    /// <summary>
    /// One computed ETP row per activity type and IDE, ASAMP and ASH code. Every value but Id is
    /// kept as text, so nothing here parses or checks the counts.
    /// </summary>
    public class ETPCalc
    {
        /// <summary>
        /// Id Etp Calcule
        /// </summary>
        private Int32 _Id;

        /// <summary>
        /// Type d'activité
        /// </summary>
        private String typeActivite;

        /// <summary>
        /// Code IDE
        /// 15 valeurs possibles
        /// </summary>
        private String ide;

        /// <summary>
        /// Code ASAMP/ANAP
        /// 6 valeurs possibles + 1 = Aucun
        /// </summary>
        private String asamp;

        /// <summary>
        /// Code ASH
        /// 4 valeurs possibles
        /// </summary>
        private String ash;

        /// <summary>
        /// Nombre total de minute
        /// </summary>
        private String nbTotMin;

        /// <summary>
        /// Nombre total d'etp
        /// </summary>
        private String nbTotEtp;

        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
            

        public String TypeActivite
        {
            get { return typeActivite; }
            set { typeActivite = value; }
        }
        

        public String Ide
        {
            get { return ide; }
            set { ide = value; }
        }
        

        public String Asamp
        {
            get { return asamp; }
            set { asamp = value; }
        }
        

        public String Ash
        {
            get { return ash; }
            set { ash = value; }
        }
        

        /// <summary>
        /// NbTotMin and NbTotEtp may hold null or non-numeric text; callers must parse them.
        /// </summary>
        public String NbTotMin
        {
            get { return nbTotMin; }
            set { nbTotMin = value; }
        }
        

        public String NbTotEtp
        {
            get { return nbTotEtp; }
            set { nbTotEtp = value; }
        }
        

        /// <summary>
        /// A new instance has Id -1 rather than the default 0.
        /// </summary>
        public ETPCalc()
        {
            _Id = -1;
        }
        
    }
}
