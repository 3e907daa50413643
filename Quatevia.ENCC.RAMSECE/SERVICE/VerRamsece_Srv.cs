/*
 * Saves and reads back version and collection-period information in the establishment database
 * through BaseEtab. Saving drops and recreates the table, then inserts a row built from a Format
 * of typed fields. Reading first makes sure the table exists, then selects its rows and maps each
 * row of raw objects to a VerRamsece by column position. ChargerVerRamsece uses the first mapped
 * object, or a new empty one when there are no rows. Each public method wraps any failure in a
 * QuateviaException with a message from TableChaines.
 */
using System;
using System.Collections.Generic;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using static Quatevia.ENCC.RamseceBase.SERVICE.Etat;
using System.Data;

namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    public class VerRamsece_Srv : ControlerSrv
    {
        /// <summary>
        /// Holds the last list read by RecupererLesVerRamsece; ChargerVerRamsece stores the same
        /// result here again.
        /// </summary>
        private QuateviaList<VerRamsece> _listVer;

        /// <summary>
        /// Méthode : EnregistrerVerRamsece
        /// Enregistrer les informations sur RAMSECE
        ///                 - Date recueil ;
        ///                 - Jour recueil ;
        ///                 - version des variables complémentaires ; 
        ///                 - version du fichier minimum ;
        ///                 - date du fichier minimum ;
        ///                 - version du fichier ETP Réel ;
        ///                 - date du fichier ETP Réel ;
        ///                 - version du fichier ETP Calculé ;
        ///                 - date du fichier ETP Calculé.
        /// </summary>
        /// <param name="ver"></param>
        public void EnregistrerVerRamsece(VerRamsece ver)
        {
            try
            {
                // Drops and recreates the table before inserting, so rows from an earlier save are
                // gone by the time the new row is written.
                CreationTableVerRamsece();

                // The day count goes as Int32 and the two collection dates as DateTime, while
                // every file version and file date, including the dates, is sent as a string.
                Format format = new Format();
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21690), 0, 0, System.Data.DbType.Int32, ver.NbJourRecueil, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21720), 0, 0, System.Data.DbType.DateTime, ver.DateDebRecueil, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21752), 0, 0, System.Data.DbType.DateTime, ver.DateFinRecueil, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21784), 0, 0, System.Data.DbType.String, ver.VerFicVarComp, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21814), 0, 0, System.Data.DbType.String, ver.VerFicMin, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21836), 0, 0, System.Data.DbType.String, ver.DateFicMin, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21860), 0, 0, System.Data.DbType.String, ver.VerFicEtpReel, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21890), 0, 0, System.Data.DbType.String, ver.DateFicEtpReel, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21922), 0, 0, System.Data.DbType.String, ver.VerFicEtpCal, null));
                format.ChampFormat.Add(new ChampFormat(TableChaines.Chaine(21950), 0, 0, System.Data.DbType.String, ver.DateFicEtpCal, null));
                // A false result from the insert becomes an exception naming the query, which the
                // catch below wraps again.
                if (!BaseEtab.ExecuterRequete(Requete.INSERTION_VERRAMSECE,
                                                             format))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE,
                                                      Requete.INSERTION_VERRAMSECE));
                }
            }
            catch (Exception e)
            {
                // Failures from the table recreation and from the insert both end up here and are
                // rethrown as QuateviaException, with the caught exception passed in.
                throw new QuateviaException(e, TableChaines.Chaine(21980));
            }
        }

        /// <summary>
        /// Méthode : TransformationEnListObjet
        /// Permet de convertir une liste une liste de liste en liste d'objet
        /// </summary>
        /// <param name="list"></param>
        /// <returns>Liste<VerRamsece></returns>
        private QuateviaList<VerRamsece> TransformationEnListObjet(List<List<object>> list)
        {
            // Mapping is by column position. Index 0 is the Id, 1 is the day count, 2 and 3 are
            // the collection dates, and 4 to 10 are the version and date strings in the same order
            // as the fields of the insert.
            QuateviaList<VerRamsece> listObjet = new QuateviaList<VerRamsece>();
            try
            {
                foreach (List<object> row in list)
                {
                    VerRamsece verRamsece = new VerRamsece();
                    // Columns 0 and 1 have no DBNull check, so a NULL in either makes
                    // Convert.ToInt32 throw, and the catch below wraps that exception.
                    verRamsece.Id = Convert.ToInt32(row[0]);
                    verRamsece.NbJourRecueil = Convert.ToInt32(row[1]);
                    // NULL collection dates become DateTime.MinValue, because Convert.ToDateTime
                    // would throw on DBNull.Value.
                    verRamsece.DateDebRecueil = row[2] != DBNull.Value ? Convert.ToDateTime(row[2]) : DateTime.MinValue;
                    verRamsece.DateFinRecueil = row[3] != DBNull.Value ? Convert.ToDateTime(row[3]) : DateTime.MinValue;
                    // Convert.ToString turns a DBNull.Value into an empty string, so NULL text
                    // columns do not throw.
                    verRamsece.VerFicVarComp = Convert.ToString(row[4]);
                    verRamsece.VerFicMin = Convert.ToString(row[5]);
                    verRamsece.DateFicMin = Convert.ToString(row[6]);
                    verRamsece.VerFicEtpReel = Convert.ToString(row[7]);
                    verRamsece.DateFicEtpReel = Convert.ToString(row[8]);
                    verRamsece.VerFicEtpCal = Convert.ToString(row[9]);
                    verRamsece.DateFicEtpCal = Convert.ToString(row[10]);
                    listObjet.Add(verRamsece);
                }
            }
            catch (Exception e)
            {
                // When any row fails to convert, the whole partly built list is dropped and only
                // the wrapped exception reaches the caller.
                throw new QuateviaException(e, TableChaines.Chaine(14658));
            }
            return listObjet;
        }

        /// <summary>
        /// Méthode : CreationTableVerRamsece
        /// Permet de créer la table VerRamsece dans le cas où elle est manquant.
        /// </summary>
        private void CreationTableVerRamsece()
        {
            // An existing table is always dropped, so every save starts from an empty, freshly
            // created table. When the drop or the creation fails, the exception text has the table
            // name appended.
            if (BaseEtab.VerificationTableExist(Requete.TABLE_VERRAMSECE))
            {
                if (!BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_VERRAMSECE)))
                {
                    throw new Exception(TableChaines.Chaine(14712) + Requete.TABLE_VERRAMSECE);
                }
            }
            if (!BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_VERRAMSECE))
            {
                throw new Exception(TableChaines.Chaine(14770) + Requete.TABLE_VERRAMSECE);
            }
        }

        /// <summary>
        /// Méthode : RecupererLesVerRamsece
        /// Récupérer les informations sur RAMSECE
        ///                 - Date recueil ;
        ///                 - Jour recueil ;
        ///                 - version des variables complémentaires ; 
        ///                 - version du fichier minimum ;
        ///                 - date du fichier minimum ;
        ///                 - version du fichier ETP Réel ;
        ///                 - date du fichier ETP Réel ;
        ///                 - version du fichier ETP Calculé ;
        ///                 - date du fichier ETP Calculé.
        /// </summary>
        /// <returns>Liste<VerRamsece></returns>
        public QuateviaList<VerRamsece> RecupererLesVerRamsece()
        {
            try
            {
                // Resets the field before querying, so a failure further down does not leave the
                // previous result in place.
                _listVer = new QuateviaList<VerRamsece>();
                // Creates a missing table so the select can run on first use; a new table gives an
                // empty list.
                if (!BaseEtab.VerificationTableExist(Requete.TABLE_VERRAMSECE))
                {
                    BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_VERRAMSECE);
                }
                _listVer = TransformationEnListObjet(BaseEtab.Selection(Requete.SELECT_VERRAMSECE));
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, TableChaines.Chaine(22026));
            }
            return _listVer;
        }

        /// <summary>
        /// Méthode : ChargerVerRamsece
        /// Retourner l'objet VerRamsece
        /// </summary>
        /// <returns>VerRamsece</returns>
        public VerRamsece ChargerVerRamsece()
        {
            VerRamsece ver = null;
            try
            {
                _listVer = RecupererLesVerRamsece();
                // With one row or more the first row is returned; with none, a new VerRamsece with
                // default values is returned, so callers do not receive null.
                if (ver == null && _listVer.Count > 0)
                {
                    ver = _listVer[0];
                }
                else
                {
                    ver = new VerRamsece();
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, TableChaines.Chaine(22074));
            }
            return ver;
        }

        /// <summary>
        /// Méthode : SupprimerVerRamsece
        /// Supprimer les informations de la table VerRamsece
        /// </summary>
        public void SupprimerVerRamsece()
        {
            try
            {
                // Deletion runs only when the table exists; a missing table is treated as nothing
                // to delete and raises no error.
                if (BaseEtab.VerificationTableExist(Requete.TABLE_VERRAMSECE))
                {
                    if (!BaseEtab.ExecuterRequete(string.Format(Requete.DELETE_VERRAMSECE)))
                    {
                        // A false result from the delete is turned into an exception here, and the
                        // catch below wraps it with a different message.
                        throw new Exception(TableChaines.Chaine(22112));
                    }
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, TableChaines.Chaine(22196));
            }
        }
    }
}
