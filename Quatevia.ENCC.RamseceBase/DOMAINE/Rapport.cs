/*
 * Carries one report as a number, the id of the file it belongs to, a description and its rows as
 * a DataTable, with no logic of its own. The empty constructor leaves the strings and the table
 * null and IdFichier at 0.
 */
using System;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using System.Data;

namespace Quatevia.ENCC.RamseceBase.DOMAINE
{
    public class Rapport
    {
        #region Membres
        String _NumRapport;
        int _idFichier;
        String _description;
        DataTable _data;
        #endregion
        #region Constructeurs / Destructeurs
        public Rapport()
        {
        }
        #endregion
        #region Accesseurs
        public String NumRapport
        {
            get { return _NumRapport; }
            set { _NumRapport = value; }
        }
        public int IdFichier
        {
            get { return _idFichier; }
            set { _idFichier = value; }
        }
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public DataTable DonneesRapport
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion
    }
}
