/*
 * Pairs an optional IChampPMSI with the ordered list of field descriptions of a format. The list
 * is created empty in the constructor.
 */
using System.Collections.Generic;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Liste des champs (paramètres SQL ou zones d'une ligne de fichier) d'un format
    /// </summary>
    public class Format : IFormat
    {
        #region Membres
        IChampPMSI _champPMSI;
        List<IChampFormat> _champFormat;
        #endregion

        #region Constructeurs / Destructeurs
        public Format()
        {
            _champFormat = new List<IChampFormat>();
        }
        #endregion

        #region Accesseurs
        public IChampPMSI ChampPMSI
        {
            get { return _champPMSI; }
            set { _champPMSI = value; }
        }
        public List<IChampFormat> ChampFormat
        {
            get { return _champFormat; }
            // Assigning null installs a new empty list, so ChampFormat is never null and callers
            // can add to it or iterate without checking.
            set { _champFormat = value ?? new List<IChampFormat>(); }
        }
        #endregion
    }
}
