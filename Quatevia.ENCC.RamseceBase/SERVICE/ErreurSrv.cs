/*
 * Stores and reads import errors in an Erreur table reached through Etat.BaseEtab. The save and
 * summary methods first call CreationTableErreur so the table exists before use. Both delete
 * methods act only when the table is already there and never create it. Each database call reports
 * failure by returning false, which the methods turn into an exception. Every exception, including
 * those, is rethrown wrapped in a QuateviaException that carries a method label.
 */
using System;
using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using System.Data;
using Quatevia.ENCC.RamseceBase.COMMON;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Classe de dialogue avec la base de données en ce qui concerne les erreurs
    /// </summary>
    public class ErreurSrv : ISERVICE.IErreurSrv
    {
        /// <summary>
        /// Permet d'enregistrer les erreurs
        /// </summary>
        /// <param name="lsterreur"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void EnregistrerErreur(List<Erreur> lsterreur)
        {
            try
            {

                #region controle de la table
                CreationTableErreur();
                #endregion

                // Each error becomes one Format of six typed parameters, and the whole list goes
                // to a single Insertion call below, so nothing is sent until every Format is
                // built.
                List<Format> Formatlst = new List<Format>();
                foreach (Erreur err in lsterreur)
                {
                    Format format = new Format();
                    format.ChampFormat.Add(new ChampFormat("Code", 0, 0, DbType.String, err.Code));
                    format.ChampFormat.Add(new ChampFormat("Libelle", 0, 0, DbType.String, err.Libelle));
                    format.ChampFormat.Add(new ChampFormat("IDFichier", 0, 0, DbType.Int32, err.IDFichier));
                    format.ChampFormat.Add(new ChampFormat("Ligne", 0, 0, DbType.String, err.Ligne));
                    format.ChampFormat.Add(new ChampFormat("Bloquant", 0, 0, DbType.Boolean, err.Bloquant));
                    format.ChampFormat.Add(new ChampFormat("NumLigne", 0, 0, DbType.Int32, err.NumLigne));

                    Formatlst.Add(format);
                }

                // Insertion reports failure by returning false rather than throwing, so the false
                // result is turned into an exception naming the insert query.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_ERREUR, Formatlst))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ERREUR));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.EnregistrerErreur(IFormat formatFichier)");
            }
        }

        /// <summary>
        /// Permet de récupérer la liste des erreurs
        /// </summary>
        /// <param name="idFichier"></param>
        /// <returns></returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public List<List<object>> RecupererListeErreurSynthese(int idFichier)
        {
            List<List<object>> lstLine = new List<List<object>>();
            try
            {
                #region controle de la table
                // The table is created on demand here too, so asking for a summary before any
                // error was saved queries an empty table instead of a missing one.
                CreationTableErreur();
                #endregion

                Format format = new Format();
                format.ChampFormat.Add(new ChampFormat("IDFichier", 0, 0, DbType.Int32, idFichier));

                // Groups the errors of one file by Code, Libelle and Bloquant. Each result row
                // holds Code, Libelle, the number of errors, Bloquant and SUM(NumLigne > 0), which
                // adds one for each error whose NumLigne is positive. For example, three rows of
                // one code with NumLigne 0, 5 and 7 give a count of 3 and a sum of 2.
                string requete = "SELECT Code, Libelle, COUNT(*), Bloquant, SUM(NumLigne > 0) FROM Erreur WHERE IDFichier=@IDFichier GROUP BY Code, Libelle, Bloquant ORDER BY Code";
                lstLine = Etat.BaseEtab.Selection(requete, format);
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.RecupererListeErreur(IFormat format)");
            }
            return lstLine;
        }

        /// <summary>
        /// Permet de supprimer toutes les erreurs
        /// </summary>
        /// <returns></returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void SupprimerToutesErreur()
        {
            try
            {
                // Clears every error by dropping the whole table rather than deleting rows, and
                // the next save or summary call recreates it through CreationTableErreur. When
                // there is no table, nothing happens.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ERREUR))
                {
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_ERREUR)))
                    {
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_ERREUR));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.SupprimerToutesErreur()");
            }
        }

        /// <summary>
        /// Permet de supprimer toutes les erreurs correspondant au fichier
        /// </summary>
        /// <param name="idFic">id fichier</param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void SupprimerErreurParIdFichier(int idFic)
        {
            try
            {
                // With no table there are no rows to delete, so the method returns without
                // creating one.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ERREUR))
                {
                    Format Format = new Format();
                    Format.ChampFormat.Add(new ChampFormat("IDFichier", 0, 0, DbType.Int32, idFic));
                    // Deletes only the rows whose IDFichier matches idFic, which is bound as a
                    // parameter. A false return is thrown with the query text as the message.
                    if (!Etat.BaseEtab.ExecuterRequete(Requete.DELETE_ERREUR_PAR_IDFICHIER, Format))
                    {
                        throw new Exception(Requete.DELETE_ERREUR_PAR_IDFICHIER);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.SupprimerToutesErreur()");
            }
        }

        #region méthodes privées
        /// <summary>
        /// Convertit une liste d'objet en Erreur 
        /// </summary>
        /// <param name="list">liste d'objet</param>
        /// <returns>liste d'erreurs</returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        private List<Erreur> TransformationEnListErreur(List<List<object>> list)
        {
            List<Erreur> retour = new List<Erreur>();
            try
            {
                // Each row must hold at least seven columns in the order ID, Code, Libelle,
                // IDFichier, Ligne, Bloquant, NumLigne. A shorter row, or a value Convert cannot
                // turn into the target type, throws, and the catch wraps it.
                foreach (List<object> ligne in list)
                {
                    Erreur Erreur = new Erreur();
                    Erreur.ID = Convert.ToInt32(ligne[0]);
                    Erreur.Code = Convert.ToString(ligne[1]);
                    Erreur.Libelle = Convert.ToString(ligne[2]);
                    Erreur.IDFichier = Convert.ToInt32(ligne[3]);
                    Erreur.Ligne = Convert.ToString(ligne[4]);
                    Erreur.Bloquant = Convert.ToBoolean(ligne[5]);
                    Erreur.NumLigne = Convert.ToInt32(ligne[6]);
                    
                    retour.Add(Erreur);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.TransformationEnListErreur(List<object> o)");
            }
            return retour;
        }

        /// <summary>
        /// Controle la table dans la base
        /// </summary>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        private void CreationTableErreur()
        {
            try
            {
                // Creates the table only when it is missing, so calling this before every save or
                // read costs one existence check once the table is there.
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ERREUR))
                {
                    if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_ERREUR))
                    {
                        throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_ERREUR));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ErreurSrv.CreationTableErreur()");
            }
        }
        #endregion
    }
}
