/*
 * Holds one field description of a line format: the SQL parameter name, where the field sits in a
 * line (position and length), its DbType, an optional regular-expression check and a value. Both
 * constructors end in the same assignment body, and the shorter one passes null for the check, so
 * a field built that way has no control pattern. Every member is a plain read-write property with
 * no validation.
 */
using System;
using System.Data;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Champ d'un format : nom du paramètre SQL, position et longueur dans la ligne, type, contrôle (expression régulière) et valeur
    /// </summary>
    public class ChampFormat : IChampFormat
    {
        #region Membres
        String _nom;
        int _position;
        int _longueur;
        DbType _typeDonnees;
        String _controle;
        object _valeur;
        #endregion

        #region Constructeurs / Destructeurs
        public ChampFormat(String nom, int position, int longueur, DbType typeDonnees, object valeur)
            : this(nom, position, longueur, typeDonnees, valeur, null)
        {
        }

        /// <summary>
        /// Stores the arguments exactly as given. Position and length are not checked against each
        /// other or against any line length, and a null name or value is accepted.
        /// </summary>
        public ChampFormat(String nom, int position, int longueur, DbType typeDonnees, object valeur, String controle)
        {
            _nom = nom;
            _position = position;
            _longueur = longueur;
            _typeDonnees = typeDonnees;
            _valeur = valeur;
            _controle = controle;
        }
        #endregion

        #region Accesseurs
        public String Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public int Longueur
        {
            get { return _longueur; }
            set { _longueur = value; }
        }
        public DbType TypeDonnees
        {
            get { return _typeDonnees; }
            set { _typeDonnees = value; }
        }
        public String Controle
        {
            get { return _controle; }
            set { _controle = value; }
        }
        public object Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
        #endregion
    }
}
