/*
 * Records one step of the software by its EnumEtape value, with two independent flags: whether its
 * screen can be reached and whether the step is validated.
 */
namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Etape du logiciel : visible (écran accessible) et validée
    /// </summary>
    public class Etape
    {
        #region Membres
        EnumEtape _typeEtape;
        bool _visible;
        bool _valide;
        #endregion

        #region Constructeurs / Destructeurs
        /// <summary>
        /// The two-argument form always starts the step as not validated. To mark it done, set
        /// Valide afterwards or use the three-argument form.
        /// </summary>
        public Etape(EnumEtape typeEtape, bool visible)
            : this(typeEtape, visible, false)
        {
        }

        public Etape(EnumEtape typeEtape, bool visible, bool valide)
        {
            _typeEtape = typeEtape;
            _visible = visible;
            _valide = valide;
        }
        #endregion

        #region Accesseurs
        public EnumEtape TypeEtape
        {
            get { return _typeEtape; }
            set { _typeEtape = value; }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        public bool Valide
        {
            get { return _valide; }
            set { _valide = value; }
        }
        #endregion
    }
}
