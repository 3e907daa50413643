/*
 * Carries one control error as plain data: a code and label, the text and number of the line
 * concerned, a file identifier and a blocking flag. There is no constructor, so a new instance
 * holds zero, null and false until each property is set. Nothing checks that NumLigne matches
 * Ligne or that IDFichier refers to an existing file.
 */
using System;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Erreur de contrôle enregistrée pour un fichier importé
    /// </summary>
    public class Erreur : IErreur
    {
        #region Membres
        int _id;
        String _code;
        int _idFichier;
        String _libelle;
        String _ligne;
        bool _bloquant;
        int _numLigne;
        #endregion

        #region Accesseurs
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public String Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public int IDFichier
        {
            get { return _idFichier; }
            set { _idFichier = value; }
        }
        public String Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }
        public String Ligne
        {
            get { return _ligne; }
            set { _ligne = value; }
        }
        public bool Bloquant
        {
            get { return _bloquant; }
            set { _bloquant = value; }
        }
        public int NumLigne
        {
            get { return _numLigne; }
            set { _numLigne = value; }
        }
        #endregion
    }
}
