/*
 * Holds one SA entry: a number, a TypeSA, a name, a unit number and a SuiviSejourHad value. Three
 * constructors set all, two or none of these fields; Id is set by none of them.
 */
using System;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    public class SA
    {
        private int _id;
        private String _numero;
        private TypeSA _type;
        private String _nom;
        private String _numum;
        String _suiviSejourHad;
        private String _CodeNomSA;
        public SA(String numero, TypeSA type, String nom, String numum, String suiviSejourHad)
        {
            _numero = numero;
            _type = type;
            _nom = nom;
            _numum = numum;
            _suiviSejourHad = suiviSejourHad;
        }

        /// <summary>
        /// Sets only the number and the unit number, leaving Type at its default and the name and
        /// SuiviSejourHad null.
        /// </summary>
        public SA(String numero, String numum)
        {
            _numero = numero;
            _numum = numum;
        }

        public SA()
        {
        }

        #region ACCESSEURS
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public String Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        public TypeSA Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public String Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }
        public String NumUm
        {
            get { return _numum; }
            set { _numum = value; }
        }

        public String SuiviSejourHad
        {
            get { return _suiviSejourHad; }
            set { _suiviSejourHad = value; }
        }
        /// <summary>
        /// The getter always rebuilds the value from Numero and Nom, so "12" and "X" give "12-X"
        /// and a null Nom gives "12-"; whatever the setter stores is never read back.
        /// </summary>
        public String CodeNomSA
        {
            set { _CodeNomSA = value; }
            get { return this.Numero + "-" + this.Nom; }
        }
        #endregion
    }
}
