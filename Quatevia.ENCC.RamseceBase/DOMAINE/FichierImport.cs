/*
 * Describes one file to import and the outcome of importing it: the kind of information, title,
 * chosen path, whether it is to be imported, whether the import succeeded, and counts of lines and
 * errors. The five-argument constructor builds an entry of the initial list by chaining to the
 * two-argument one with an empty path, then overwriting the title and kind. Both constructors
 * leave the outcome fields at false and zero, and only the properties change them afterwards.
 */
using System;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    /// <summary>
    /// Fichier importé : chemin, résultat de l'import et nombre d'erreurs
    /// </summary>
    public class FichierImport : IFichierImport
    {
        #region Membres
        int _id;
        String _typeInformation;
        String _titreFichier;
        String _cheminFichier;
        bool _aImporter;
        bool _importOK;
        int _nbLignes;
        int _nbErreurB;
        int _nbErreurNB;
        #endregion

        #region Constructeurs / Destructeurs
        /// <summary>
        /// Title and kind start as empty strings rather than null, so callers can compare or
        /// display them without a null check. The path is stored exactly as passed.
        /// </summary>
        public FichierImport(int id, String cheminFichier)
        {
            _id = id;
            _cheminFichier = cheminFichier;
            _titreFichier = "";
            _typeInformation = "";
        }

        /// <summary>
        /// Fichier de la liste initiale : pas encore choisi (chemin vide) ni importé
        /// </summary>
        /// <param name="fichierReference">nom du fichier de référence (non conservé)</param>
        public FichierImport(int id, String titreFichier, String fichierReference, String typeInformation, bool aImporter)
            : this(id, "")
        {
            // These assignments run after the chained constructor, so they replace its empty title
            // and kind while the path stays empty.
            _titreFichier = titreFichier;
            _typeInformation = typeInformation;
            _aImporter = aImporter;
        }
        #endregion

        #region Accesseurs
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public String TypeInformation
        {
            get { return _typeInformation; }
            set { _typeInformation = value; }
        }
        public String TitreFichier
        {
            get { return _titreFichier; }
            set { _titreFichier = value; }
        }
        public String CheminFichier
        {
            get { return _cheminFichier; }
            set { _cheminFichier = value; }
        }
        public bool AImporter
        {
            get { return _aImporter; }
            set { _aImporter = value; }
        }
        public bool ImportOK
        {
            get { return _importOK; }
            set { _importOK = value; }
        }
        public int NbLignes
        {
            get { return _nbLignes; }
            set { _nbLignes = value; }
        }
        public int NbErreurB
        {
            get { return _nbErreurB; }
            set { _nbErreurB = value; }
        }
        public int NbErreurNB
        {
            get { return _nbErreurNB; }
            set { _nbErreurNB = value; }
        }
        #endregion
    }
}
