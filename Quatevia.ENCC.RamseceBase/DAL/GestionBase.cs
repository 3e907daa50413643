using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Data.SQLite;
#pragma warning disable 1591
namespace Quatevia.ENCC.RamseceBase.DAL
{
    /// <summary>
    /// Data access over one SQLite file. The connection strings and the open transaction are static
    /// and shared by all instances; connection, command and reader are per instance and reused by
    /// every call, so one instance runs one query at a time.
    /// </summary>
    public class GestionBase
    {
        public SQLiteConnection _connexion;
        public SQLiteCommand _cmd;
        public SQLiteDataReader _datareader;
        /// <summary>
        /// Set by DemarrerTransaction, cleared by ValiderTransaction or AnnulerTransaction. While
        /// set, PrepareCommande builds commands on its connection and the bulk inserts do not open
        /// a transaction of their own.
        /// </summary>
        private static SQLiteTransaction _transactionSpecifique;

        private static string _strconnexionNew = "";
        private static string _strconnexion = "";
        private FileInfo _fichierBase;
        /// <summary>
        /// Constructeur de GestionBase
        /// </summary>
        public GestionBase(FileInfo fichierBase)
        {
            _fichierBase = fichierBase;

            // Both strings are static, so each new instance repoints them to its own file for
            // every instance. The New=True string is used only when the file does not exist yet.
            _strconnexion = String.Format("Data Source={0};Version=3;BinaryGUID=True;New=False;Pooling=True;Max Pool Size=200", _fichierBase.FullName);
            _strconnexionNew = String.Format("Data Source={0};Version=3;BinaryGUID=True;New=True;Pooling=True;Max Pool Size=200", _fichierBase.FullName);
            // A fresh instance has no connection yet, so the constructor always opens one; a
            // missing file is created by that open.
            if (_connexion == null || _connexion.ConnectionString.IndexOf(_fichierBase.Name) <= 0)
            {
                _connexion = null;
                ConnectionBase();
            }
        }
        /// <summary>
        /// Ouvre une connexion a la bdd
        /// </summary>
        private void ConnectionBase()
        {
            try
            {
                if (_connexion == null)
                {
                    if (string.IsNullOrEmpty(_strconnexion))
                    {
                        throw new Exception(MessageErreur.ERR_CONFIG_BASE);
                    }
                    // FileInfo.Exists keeps the value read the first time, so a file removed later
                    // may still count as existing here.
                    if (_fichierBase.Exists == true) _connexion = new SQLiteConnection(_strconnexion);
                    else
                    {
                        _connexion = new SQLiteConnection(_strconnexionNew);
                        // The folder must exist before Open, since SQLite creates the file but not
                        // its directory.
                        if (!Directory.Exists(_fichierBase.DirectoryName)) Directory.CreateDirectory(_fichierBase.DirectoryName);
                    }
                    if (_connexion == null)
                    {
                        throw new Exception(MessageErreur.ERR_CNX_BASE);
                    }
                }
                // Reopens a connection closed by an earlier commit or rollback; an open one is
                // left as is.
                if (this._connexion.State == ConnectionState.Closed)
                {
                    this._connexion.Open();
                }
            }
            catch (Exception Ex)
            {
                // Any failure reaches the caller as a QuateviaException whose context holds the
                // connection string.
                throw new QuateviaException(Ex, "Erreur sur ConnectionBase strcnx :" + _strconnexion);
            }
        }

        /// <summary>
        /// Opens the connection if needed and replaces the previous command, so callers add all
        /// their parameters after this. While a transaction is open, the command is built on that
        /// transaction's connection.
        /// </summary>
        private void PrepareCommande()
        {
            ConnectionBase();
            if (_cmd != null) _cmd.Dispose();
            if (_transactionSpecifique != null && _transactionSpecifique.Connection != null)
            {
                _cmd = _transactionSpecifique.Connection.CreateCommand();
            }
            else _cmd = _connexion.CreateCommand();
        }

        /// <summary>
        /// Demarre une transation
        /// </summary>
        public void DemarrerTransaction()
        {
            try
            {
                if (_connexion.State != ConnectionState.Open)
                {
                    _connexion.Open();
                }
                // Commands built through PrepareCommande, from any instance, run on this
                // transaction's connection until it ends; Selection and SelectionDataTable keep
                // using their own instance's connection.
                _transactionSpecifique = _connexion.BeginTransaction(IsolationLevel.ReadCommitted);
            }
            catch (Exception errmsg)
            {
                // If opening or BeginTransaction fails, the connection is closed, the error passed
                // on and the stored transaction left unchanged.
                if (_connexion.State != ConnectionState.Closed) _connexion.Close();
                throw errmsg;
            }
        }

        /// <summary>
        /// Réalise un commit sur une transation ouverte
        /// </summary>
        public void ValiderTransaction()
        {
            try
            {
                // Throws when no transaction is open. After the commit the connection is closed;
                // the next call reopens it.
                _transactionSpecifique.Commit();
                _transactionSpecifique = null;
                if (_connexion.State != ConnectionState.Closed) _connexion.Close();
            }
            catch (Exception errmsg)
            {
                throw errmsg;
            }
        }
        /// <summary>
        /// Réalise un rollback sur une transation ouverte
        /// </summary>
        public void AnnulerTransaction()
        {
            try
            {
                // With no open transaction this only closes the connection.
                if (_transactionSpecifique != null && _transactionSpecifique.Connection != null)
                {
                    _transactionSpecifique.Rollback();
                }
                if (_transactionSpecifique != null && _transactionSpecifique.Connection != null) _transactionSpecifique.Connection.Close();
                _transactionSpecifique = null;
                if (_connexion.State != ConnectionState.Closed) _connexion.Close();
            }
            catch (Exception errmsg)
            {
                throw errmsg;
            }
        }
        /// <summary>
        /// Ferme la base de données
        /// </summary>
        public void FermetureBase()
        {
            try
            {
                // Reader, command, then connection are released; an error here is logged, not
                // thrown.
                if (_datareader != null) _datareader.Close();
                if (_cmd != null) _cmd.Dispose();
                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }
            catch (Exception Ex)
            {
                new QuateviaException(Ex, "Erreur sur FermetureBase strcnx :" + _strconnexion);
            }
        }

        /// <summary>
        /// Crée une base de données s'il elle n'existe pas
        /// </summary>
        public void CreationBase()
        {
            try
            {
                if (!Directory.Exists(_fichierBase.DirectoryName)) Directory.CreateDirectory(_fichierBase.DirectoryName);
                if (string.IsNullOrEmpty(_strconnexionNew))
                {
                    throw new Exception(MessageErreur.ERR_CONFIG_BASE_NEW);
                }
                // Creates the file only when no connection object exists yet; otherwise this just
                // reopens the existing one.
                ConnectionBase();
            }
            catch (Exception Ex)
            {
                throw new QuateviaException(Ex, "Erreur sur creationBase strcnx :" + _strconnexionNew);
            }
        }

        /// <summary>
        /// Suppression de la base de données actuelle
        /// </summary>
        /// <returns>True si réussite False sinon</returns>
        public bool SuppressionBase()
        {
            try
            {

                // A missing file counts as success. When the delete throws, for instance while the
                // file is still open, the error is logged and false returned.
                if (File.Exists(this._fichierBase.FullName))
                {
                    File.Delete(this._fichierBase.FullName);
                }
                return true;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, "Erreur supression :");
                return false;
            }
        }
        /// <summary>
        /// Verifie si la table existe
        /// </summary>
        /// <param name="NomTable">Nom de la table à vérifier</param>
        /// <returns>True si la table existe False sinon</returns>
        public bool VerificationTableExist(string NomTable)
        {
            bool existe = false;
            try
            {
                if (this.VerificationBaseExist())
                {
                    ConnectionBase();
                }
                else
                {
                    this.CreationBase();
                }
                using (this._cmd = this._connexion.CreateCommand())
                {
                    // The name is bound as a parameter and compared with '=', which is
                    // case-sensitive, so it must be spelled as the table was created.
                    this._cmd.CommandText = "SELECT name FROM sqlite_master WHERE type ='table' AND name = @NomTable;";
                    this._cmd.Parameters.AddWithValue("@NomTable", NomTable);
                    if (this._cmd.ExecuteScalar() == null) existe = false;
                    else existe = true;
                }


            }
            catch (Exception ex)
            {
                // Any error, a failed connection included, is logged and reported as the table
                // being absent.
                new QuateviaException(ex, this._cmd.CommandText);
                existe = false;
            }
            return existe;
        }
        /// <summary>
        /// Verifie si la base de données existe
        /// </summary>
        /// <returns>True si la base de données existe False sinon</returns>
        public bool VerificationBaseExist()
        {
            bool existe = false;
            try
            {
                if (File.Exists(_fichierBase.FullName))
                {
                    existe = true;
                }
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, "Erreur sur VerificationBaseExist :" + _fichierBase.FullName);
                throw ex;
            }
            return existe;
        }
        /// <summary>
        /// Runs the given SQL as is, without parameters, creating the database first if the file is
        /// missing. Returns true or throws; DropTable works the same way.
        /// </summary>
        public bool CreationNouvelleTable(string Requete)
        {
            bool bRes = false;
            try
            {
                if (this.VerificationBaseExist())
                {
                    this.ConnectionBase();
                }
                else
                {
                    this.CreationBase();
                }
                this._cmd = this._connexion.CreateCommand();
                this._cmd.CommandText = Requete;
                this._cmd.ExecuteNonQuery();
                bRes = true;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, Requete);
                throw ex;
            }
            return bRes;
        }

        public bool DropTable(string Requete)
        {
            bool bRes = false;
            try
            {
                if (this.VerificationBaseExist())
                {
                    this.ConnectionBase();
                }
                else
                {
                    this.CreationBase();
                }
                this._cmd = this._connexion.CreateCommand();
                this._cmd.CommandText = Requete;
                this._cmd.ExecuteNonQuery();
                bRes = true;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, Requete);
                throw ex;
            }
            return bRes;
        }

        public bool ExecuterRequete(string requete)
        {
            return ExecuterRequete(requete, null);
        }

        /// <summary>
        /// Réalise une requête Update,Create,Drop, etc via les paramètres passer en paramètre
        /// </summary>
        /// <param name="requete">requête à éxecuter</param>
        /// <param name="format">Liste des paramètres à intégrer</param>
        /// <returns>Retoune True si tout c'est bien passé False sinon</returns>
        public bool ExecuterRequete(string requete, IFormat format)
        {
            // Returns true or throws; false never reaches the caller.
            bool bRes = false;
            try
            {
                PrepareCommande();
                if (format != null)
                {
                    for (int i = 0; i < format.ChampFormat.Count; i++)
                    {
                        // Parameters are named '@' + Nom, so the SQL must use those names; their
                        // order does not matter.
                        this._cmd.Parameters.Add(this.CreerParametreSQL(format.ChampFormat[i]));
                    }
                }
                this._cmd.CommandText = requete;
                this._cmd.ExecuteNonQuery();
                bRes = true;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, requete);
                throw ex;
            }
            return bRes;
        }
        /// <summary>
        /// Insertion d'une ligne dans une table sans modification du fichier
        /// </summary>
        public bool Insertion(string requete)
        {
            return Insertion(requete, new Format());
        }
        /// <summary>
        /// Insère une valeur dans la base
        /// </summary>
        /// <param name="requete">Requete SQL à éxecuté</param>
        /// <param name="format">Liste des paramètres à intégrer à la requête SQL</param>
        /// <returns>True si l'insertion est réussie False sinon</returns>
        public bool Insertion(string requete, IFormat format)
        {
            bool bRes = false;
            try
            {
                PrepareCommande();
                for (int i = 0; i < format.ChampFormat.Count; i++)
                {
                    this._cmd.Parameters.Add(this.CreerParametreSQL(format.ChampFormat[i]));
                }
                this._cmd.CommandText = requete;
                // Only -1 counts as failure; an insert that changes zero rows still returns true.
                if (this._cmd.ExecuteNonQuery() == -1)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, this._cmd.CommandText + this._cmd.Parameters.ToString()));
                }
                bRes = true;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, requete);
                throw ex;
            }
            return bRes;
        }

        /// <summary>
        /// Inserts one row per line of reader, each field cut from the line as described by its
        /// IChampFormat. Opens and commits its own transaction unless DemarrerTransaction has one
        /// open, in which case the caller commits.
        /// </summary>
        public bool InsertionParFichierParFormat(string Requete, StreamReader reader, IFormat format)
        {
            bool bret = false;
            bool bStatiqueTransaction = false;
            SQLiteTransaction transaction = null;
            try
            {
                if (_transactionSpecifique == null)
                {
                    ConnectionBase();
                    bStatiqueTransaction = true;
                    transaction = this._connexion.BeginTransaction();
                }
                PrepareCommande();
                _cmd.CommandText = Requete;

                string ligne = "";
                // Parameters are created once and only their values change per line; Prepare
                // compiles the statement once for all lines. An empty reader inserts nothing and
                // still commits.
                _cmd.Parameters.Clear();
                for (int i = 0; i < format.ChampFormat.Count; i++)
                {
                    this._cmd.Parameters.Add(this.CreerParametreSQL(format.ChampFormat[i]));
                }
                _cmd.Prepare();
                while ((ligne = reader.ReadLine()) != null)
                {
                    // Values are matched to parameters by index, so they rely on the order in
                    // which the parameters were added above.
                    for (int i = 0; i < format.ChampFormat.Count; i++)
                    {
                        ((SQLiteParameter)_cmd.Parameters[i]).Value = RecupererValeurParametreSQL(format.ChampFormat[i], ligne);
                    }
                    // Here a line that changes zero rows is a failure, unlike the other Insertion
                    // overloads, which only reject -1.
                    if (this._cmd.ExecuteNonQuery() == 0)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + this._cmd.Parameters.ToString()));

                    }
                }
                if (bStatiqueTransaction)
                {
                    transaction.Commit();
                }
                bret = true;
            }
            catch (Exception Ex)
            {
                if (bStatiqueTransaction)
                {
                    // Only a transaction opened here is rolled back; a caller's transaction is
                    // left for AnnulerTransaction.
                    transaction.Rollback();
                }
                new QuateviaException(Ex, Requete);
                throw Ex;
            }
            finally
            {
                if (bStatiqueTransaction)
                {
                    transaction.Dispose();
                }
            }
            return bret;
        }
        /// <summary>
        /// Parcours une liste d'objet pour l'insérer dans la base avec la format rentré en paramètre
        /// il faut que lstformat soit une liste de type format et de la même taille que lstformat
        /// </summary>
        public bool Insertion(string Requete, List<Format> lstformat)
        {
            bool bret = false;
            bool bStatiqueTransaction = false;
            SQLiteTransaction transaction = null;
            try
            {
                // An empty list inserts nothing and returns true.
                if (lstformat.Count != 0)
                {
                    if (_transactionSpecifique == null)
                    {

                        ConnectionBase();
                        bStatiqueTransaction = true;
                        transaction = this._connexion.BeginTransaction();
                    }
                    PrepareCommande();
                    // Parameters are taken from the first Format; every Format must have the same
                    // fields in the same order, since values are assigned by index.
                    for (int i = 0; i < lstformat[0].ChampFormat.Count; i++)
                    {
                        this._cmd.Parameters.Add(this.CreerParametreSQL(lstformat[0].ChampFormat[i]));
                    }
                    this._cmd.CommandText = Requete;
                    foreach (IFormat format in lstformat)
                    {
                        // Values for every row, the first included, are set straight from Valeur,
                        // without the type conversions CreerParametreSQL applies.
                        for (int i = 0; i < format.ChampFormat.Count; i++)
                        {
                            ((SQLiteParameter)_cmd.Parameters[i]).Value = format.ChampFormat[i].Valeur;
                        }
                        if (this._cmd.ExecuteNonQuery() == -1)
                        {
                            throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + this._cmd.Parameters.ToString()));
                        }
                    }
                    if (bStatiqueTransaction)
                    {
                        transaction.Commit();
                    }
                }
                bret = true;
            }
            catch (Exception Ex)
            {
                if (bStatiqueTransaction)
                {
                    transaction.Rollback();
                }
                new QuateviaException(Ex, Requete);
                throw Ex;
            }
            finally
            {
                if (bStatiqueTransaction)
                {
                    transaction.Dispose();
                }
            }
            return bret;
        }

        public List<List<object>> Selection(string requete)
        {
            return Selection(requete, null);
        }

        /// <summary>
        /// Récupere le résultat d'une requête Select
        /// </summary>
        /// <param name="requete">Requête à éxécuté, la première colonne doit obligatoirement être l'identifiant</param>
        /// <param name="format">Liste des paramètres à intégrer</param>
        /// <returns>List de object contenant le résultat de la requête</returns>
        public List<List<object>> Selection(string requete, IFormat format)
        {
            // Each row comes back as a list of column values in select order; a NULL column is
            // DBNull. The reader is closed before returning, so all rows are read first.
            List<List<object>> listResult = new List<List<object>>();
            try
            {
                ConnectionBase();
                _cmd = _connexion.CreateCommand();
                if (format != null)
                {
                    for (int i = 0; i < format.ChampFormat.Count; i++)
                    {
                        this._cmd.Parameters.Add(this.CreerParametreSQL(format.ChampFormat[i]));
                    }
                }
                _cmd.CommandText = requete;
                _datareader = _cmd.ExecuteReader();

                if (_datareader == null)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_SELECTION_TABLE, requete));
                }
                _cmd.Prepare();
                while (_datareader.Read()) // passe à la ligne suivante de la requête
                {
                    List<object> objects = new List<object>();
                    for (int i = 0; i < _datareader.FieldCount; i++)
                    {
                        // Lit une ligne et récupère les valeurs de chaque colonne
                        objects.Add(this._datareader.GetValue(i));
                    }
                    listResult.Add(objects);
                }
                return listResult;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, requete);
                throw ex;
            }
            finally
            {
                if (_datareader != null)
                {
                    this._datareader.Close();
                }
                if (_cmd != null)
                {
                    this._cmd.Dispose();
                }
            }
        }
        /// <summary>
        /// Récupere le résultat d'une requête Select de type Scalar
        /// </summary>
        /// <param name="requete">Requête à éxécuté</param>
        /// <returns>Valeur retournée par la requête</returns>
        public object SelectionScalar(string requete)
        {
            return SelectionScalar(requete, null);
        }

        public object SelectionScalar(string requete, IFormat format)
        {
            object retour = null;
            try
            {
                PrepareCommande();
                if (format != null)
                {
                    for (int i = 0; i < format.ChampFormat.Count; i++)
                    {
                        this._cmd.Parameters.Add(this.CreerParametreSQL(format.ChampFormat[i]));
                    }
                }
                _cmd.CommandText = requete;
                // Null when the query yields no row, DBNull when the first column is NULL.
                retour = this._cmd.ExecuteScalar();
                return retour;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, requete);
                throw ex;
            }
            finally
            {
                if (_datareader != null)
                {
                    this._datareader.Close();
                }

            }
        }
        /// <summary>
        /// Renvoi le nombre de lignes d'une requête
        /// </summary>
        /// <param name="Requete">Requête à éxecuter </param>
        /// <returns>Nombre de lignes executées par la requête</returns>
        public int SelectionCount(string Requete)
        {
            return SelectionCount(Requete, new Format());
        }
        /// <summary>
        /// Renvoi le nombre de lignes d'une requête
        /// </summary>
        /// <param name="Requete">Requête à éxecuter </param>
        /// <param name="format">Liste des paramètres à intégrer à la requête</param>
        /// <returns>Nombre de lignes executées par la requête</returns>
        public int SelectionCount(string Requete, IFormat format)
        {
            // No row gives null, which Convert.ToInt32 turns into 0; a NULL value (DBNull) throws.
            // Example: SELECT COUNT(*) returning a long 5 gives 5.
            ConnectionBase();
            return Convert.ToInt32(SelectionScalar(Requete, format));
        }
        /// <summary>
        /// Selection d'une valeur dans la base
        /// </summary>
        /// <param name="Requete"> Requête SQL à éxecuté</param>
        /// <returns>Retourne la valeur de la requête en DataTable</returns>
        public DataTable SelectionDataTable(string Requete)
        {
            // Local reader, so the field used by Selection is left untouched.
            SQLiteDataReader _datareader = null;
            DataTable dtRes = null;
            try
            {
                ConnectionBase();
                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                _datareader = _cmd.ExecuteReader();

                if (_datareader == null)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_SELECTION_TABLE, Requete));
                }
                dtRes = ConvertDataReaderToDataTable(_datareader);
                return dtRes;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, Requete);

                throw ex;
            }
            finally
            {
                if (_datareader != null)
                {
                    _datareader.Close();
                }
                if (_cmd != null)
                {
                    _cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Convertion d'un DataReader en DataTable
        /// </summary>
        public DataTable ConvertDataReaderToDataTable(SQLiteDataReader dr)
        {
            try
            {
                // One column per result column, typed by resolving the schema's DataType name with
                // Type.GetType, e.g. System.Int64.
                DataTable objDataTable = dr.GetSchemaTable();
                // create a new DataTable
                DataTable objDataTableNew = new DataTable();
                DataColumn objDataColumn;

                foreach (DataRow row in objDataTable.Rows)
                {
                    // add the property names here...this will become new columns
                    objDataColumn = new DataColumn(row["ColumnName"].ToString(), Type.GetType(row["DataType"].ToString()));
                    objDataTableNew.Columns.Add(objDataColumn);
                }

                // Add rows to the datasrouce...
                while (dr.Read())
                {
                    DataRow objDataRow = objDataTableNew.NewRow();
                    for (int x = 0; x < dr.FieldCount; x++)
                    {
                        // Columns declared CNUM are read with GetString; if that throws, the cell
                        // keeps its default DBNull.
                        if (dr.GetDataTypeName(x).ToUpper() == "CNUM")
                        {
                            try
                            {
                                objDataRow[x] = dr.GetString(x);
                            }
                            catch { }
                        }
                        else
                            objDataRow[x] = dr.GetValue(x);
                    }
                    objDataTableNew.Rows.Add(objDataRow);
                }
                return objDataTableNew;
            }
            catch (Exception ex)
            {
                new QuateviaException(ex, "Erreur sur la fonction ConvertDataReaderToDataTable");
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites Valeur from the line. With Longueur &gt; 0 it is a fixed-width slice at
        /// Position, e.g. Position 2, Longueur 3 on "ab12345" gives "123"; otherwise it is the
        /// 0-based Position-th field split on ';', e.g. 2 on "a;b;c" gives "c". A line too short or
        /// with too few fields throws.
        /// </summary>
        public SQLiteParameter CreerParametreSQL(IChampFormat iChampFormat, string ligne)
        {
            if (iChampFormat.Longueur > 0)
            {
                iChampFormat.Valeur = ligne.Substring(iChampFormat.Position, iChampFormat.Longueur);
            }
            else
            {
                iChampFormat.Valeur = ligne.Split(new char[] { ';' })[iChampFormat.Position];
            }
            return CreerParametreSQL(iChampFormat);
        }

        /// <summary>
        /// Same slicing as above, then converted by RecupererValeurType for reuse with an already
        /// prepared parameter.
        /// </summary>
        public object RecupererValeurParametreSQL(IChampFormat iChampFormat, string ligne)
        {
            if (iChampFormat.Longueur > 0)
            {
                iChampFormat.Valeur = ligne.Substring(iChampFormat.Position, iChampFormat.Longueur);
            }
            else
            {
                iChampFormat.Valeur = ligne.Split(new char[] { ';' })[iChampFormat.Position];
            }
            return RecupererValeurType(iChampFormat);
        }

        /// <summary>
        /// Builds an '@' + Nom parameter of type TypeDonnees; a null Valeur becomes DBNull.
        /// </summary>
        public SQLiteParameter CreerParametreSQL(IChampFormat iChampFormat)
        {
            SQLiteParameter sqliteparam = new SQLiteParameter();
            try
            {
                sqliteparam.DbType = iChampFormat.TypeDonnees;
                sqliteparam.ParameterName = "@" + iChampFormat.Nom;
                if (iChampFormat.Valeur == null)
                {
                    sqliteparam.Value = System.DBNull.Value;
                }
                else
                {
                    if (iChampFormat.TypeDonnees == System.Data.DbType.DateTime)
                    {
                        string sValeur = iChampFormat.Valeur.ToString();
                        // Blank text and DateTime.MinValue, as the current culture prints it, both
                        // mean no date.
                        if (sValeur.Trim() == string.Empty || sValeur == DateTime.MinValue.ToString())
                        {
                            sqliteparam.Value = DBNull.Value;
                            return sqliteparam;
                        }

                        try
                        {
                            // A DateTime value goes through its text and back in the current
                            // culture.
                            if (iChampFormat.Valeur.GetType() == typeof(DateTime))
                            {
                                sqliteparam.Value = DateTime.Parse(sValeur);
                            }
                            else
                            {
                                // Other values are read as ddMMyyyy and rebuilt as dd/MM/yyyy
                                // before parsing in the current culture. Text shorter than 8
                                // characters throws ArgumentOutOfRangeException, which reaches the
                                // caller.
                                sqliteparam.Value = DateTime.Parse(iChampFormat.Valeur.ToString().Substring(0, 2) + "/" + iChampFormat.Valeur.ToString().Substring(2, 2) + "/" + iChampFormat.Valeur.ToString().Substring(4, 4));

                            }

                        }
                        catch (FormatException)
                        {
                            sqliteparam.Value = DBNull.Value;
                        }
                    }
                    else
                    {
                        if (iChampFormat.TypeDonnees == System.Data.DbType.Int32)
                        {
                            try
                            {
                                // Text that is not an integer, blank included, becomes NULL; an
                                // OverflowException reaches the caller.
                                sqliteparam.Value = int.Parse(iChampFormat.Valeur.ToString().Trim());

                            }
                            catch (FormatException)
                            {
                                sqliteparam.Value = DBNull.Value;
                            }
                        }
                        else if (iChampFormat.TypeDonnees == System.Data.DbType.Decimal)
                        {
                            try
                            {
                                // Parsed in the current culture, so the decimal separator must
                                // match it.
                                sqliteparam.Value = Convert.ToDecimal(iChampFormat.Valeur.ToString().Trim());
                            }
                            catch (FormatException)
                            {
                                sqliteparam.Value = DBNull.Value;
                            }
                        }
                        else if (iChampFormat.TypeDonnees == System.Data.DbType.Boolean)
                        {
                            // Only "true" or "false" in any case, surrounding spaces allowed, are
                            // accepted and stored as 1 or 0; any other text throws FormatException
                            // to the caller.
                            if (bool.Parse(iChampFormat.Valeur.ToString()) == true)
                            {
                                sqliteparam.Value = 1;
                            }
                            else
                            {
                                sqliteparam.Value = 0;
                            }
                        }
                        else
                        {
                            // Stored as its text without trimming, unlike RecupererValeurType,
                            // which trims.
                            sqliteparam.Value = iChampFormat.Valeur.ToString();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return sqliteparam;
        }

        /// <summary>
        /// Same conversions as CreerParametreSQL, returning only the value. Dates are always read
        /// as ddMMyyyy text, even when Valeur is a DateTime.
        /// </summary>
        private object RecupererValeurType(IChampFormat iChampFormat)
        {
            object retour = System.DBNull.Value;
            try
            {
                if (iChampFormat.Valeur == null)
                {
                    retour = System.DBNull.Value;
                }
                else
                {
                    if (iChampFormat.TypeDonnees == System.Data.DbType.DateTime)
                    {
                        if (iChampFormat.Valeur.ToString().Trim() == string.Empty)
                        {
                            retour = System.DBNull.Value;
                        }
                        else
                        {
                            try
                            {
                                retour = DateTime.Parse(iChampFormat.Valeur.ToString().Substring(0, 2) + "/" + iChampFormat.Valeur.ToString().Substring(2, 2) + "/" + iChampFormat.Valeur.ToString().Substring(4, 4));
                            }
                            catch (FormatException)
                            {
                                retour = System.DBNull.Value;
                            }
                        }
                    }
                    else
                    {
                        if (iChampFormat.TypeDonnees == System.Data.DbType.Int32)
                        {
                            try
                            {
                                // Empty text keeps the default DBNull; spaces-only text fails
                                // int.Parse and also ends as DBNull.
                                if (iChampFormat.Valeur.ToString() != string.Empty)
                                {
                                    retour = int.Parse(iChampFormat.Valeur.ToString().Trim());
                                }
                            }
                            catch (FormatException)
                            {
                                retour = System.DBNull.Value;
                            }
                        }
                        else if (iChampFormat.TypeDonnees == System.Data.DbType.Decimal)
                        {
                            try
                            {
                                if (iChampFormat.Valeur.ToString() != string.Empty)
                                {
                                    retour = Convert.ToDecimal(iChampFormat.Valeur.ToString().Trim());
                                }
                            }
                            catch (FormatException)
                            {
                                retour = System.DBNull.Value;
                            }
                        }
                        else if (iChampFormat.TypeDonnees == System.Data.DbType.Boolean)
                        {
                            if (bool.Parse(iChampFormat.Valeur.ToString()) == true)
                            {
                                retour = 1;
                            }
                            else
                            {
                                retour = 0;
                            }
                        }
                        else
                        {
                            retour = iChampFormat.Valeur.ToString().Trim();
                        }
                    }

                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return retour;
        }

    }
}
