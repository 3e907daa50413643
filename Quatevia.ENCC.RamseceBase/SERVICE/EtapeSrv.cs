/*
 * Keeps the state of each workflow step in an Etape table, one row per EnumEtape name with two
 * flags that are read back as Visible and Valide. It also drives how validating one step changes
 * the others. ValiderEtape reads the current establishment from Etat and rewrites step rows
 * through MAJEtape. For the first two steps it also blocks import files through FichierImportSrv,
 * drops the error table through ErreurSrv and reloads the tree view. Every database access goes
 * through Etat.BaseEtab. RecupererEtape, InsererEtape, MAJEtape and EnregistrerEtapes call
 * CreationTableEtape first, while the other methods do not create the table.
 */
using System;
using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using System.Data;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Windows.Forms;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Every public method wraps any exception, including the ones it raises itself when a database
    /// call returns false, in a QuateviaException with a method label.
    /// </summary>
    public class EtapeSrv : ISERVICE.IEtapeSrv
    {
        /// <summary>
        /// Permet de valider une étape et les autres si besoin
        /// </summary>
        /// <param name="EtapeAValider">L'étape à valider</param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void ValiderEtape(EnumEtape EtapeAValider)
        {
            // The tree view instance is fetched before the try, so the finally block can refresh
            // the menu whether validation succeeds, returns early or throws.
            IHM.TreeViewMenu tv = IHM.TreeViewMenu.GetInstance();
            try
            {
                //si on valide l'établissement on invalide les autres étapes
                if (Etat.EtabEnCours == null || string.IsNullOrEmpty(Etat.EtabEnCours.FINESS_Geo))
                {
                    // Without a current establishment, or with an empty FINESS_Geo, only
                    // A_IDENT_ETAB is rewritten, as (true, false). The requested step is ignored
                    // and the method returns before the file blocking below.
                    MAJEtape(new Etape(EnumEtape.A_IDENT_ETAB, true, false));
                    return;
                }
                else
                {
                    // Once an establishment is known, A_IDENT_ETAB is set to (true, true) on every
                    // call, whatever step was asked for.
                    MAJEtape(new Etape(EnumEtape.A_IDENT_ETAB, true, true));
                    if (EtapeAValider == EnumEtape.A_IDENT_ETAB)
                    {
                        // Validating the establishment resets both import steps to (true, false)
                        // and D_FICHIER and Z_TRANSMISSION to the single-flag false form, which
                        // overwrites any earlier validation of those steps.
                        MAJEtape(new Etape(EnumEtape.B_IMPORT_RESID, true, false));
                        MAJEtape(new Etape(EnumEtape.C_IMPORT_AGGIR, true, false));
                        MAJEtape(new Etape(EnumEtape.D_FICHIER, false));
                        MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
                    }

                    if (EtapeAValider == EnumEtape.B_IMPORT_RESID)
                    {
                        // Validating B_IMPORT_RESID validates it, resets C_IMPORT_AGGIR and
                        // D_FICHIER to (true, false) and sets Z_TRANSMISSION to false.
                        MAJEtape(new Etape(EnumEtape.B_IMPORT_RESID, true, true));
                        MAJEtape(new Etape(EnumEtape.C_IMPORT_AGGIR, true, false));
                        MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                        MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
                    }
                    else if (EtapeAValider == EnumEtape.C_IMPORT_AGGIR)
                    {
                        MAJEtape(new Etape(EnumEtape.C_IMPORT_AGGIR, true, true));
                        // Z_TRANSMISSION is set to true only when both C_IMPORT_AGGIR and
                        // D_FICHIER are validated. Since C was just validated, the stored D row
                        // decides; if D is not valid, D is set to (true, false) and Z to false.
                        if (RecupererEtape(EnumEtape.D_FICHIER).Valide)
                        {
                            MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, true));
                        }
                        else
                        {
                            MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                            MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
                        }
                    }
                    else if (EtapeAValider == EnumEtape.D_FICHIER)
                    {
                        MAJEtape(new Etape(EnumEtape.D_FICHIER, true, true));
                        // The same rule applies from the other side: validating D_FICHIER while
                        // C_IMPORT_AGGIR is already valid sets Z_TRANSMISSION to true, and
                        // otherwise to false.
                        if (RecupererEtape(EnumEtape.C_IMPORT_AGGIR).Valide)
                        {
                            MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, true));
                        }
                        else
                        {
                            MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false));
                        }
                    }
                }
                //permet de bloquer les fichiers de de référentiel
                if (EtapeAValider == EnumEtape.A_IDENT_ETAB ||
                    EtapeAValider == EnumEtape.B_IMPORT_RESID)
                {
                    // This is reached only when an establishment is known, since the branch above
                    // returns otherwise. Validating either of the first two steps blocks that
                    // step's import files, drops every stored error and reloads the tree view, in
                    // that order.
                    FichierImportSrv fic = new FichierImportSrv();
                    fic.BloquerFichiersEtapeFichier(EtapeAValider);

                    ErreurSrv err = new ErreurSrv();
                    err.SupprimerToutesErreur();
                    tv.RechargerTreeView();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.ValiderEtape(EnumEtape EtapeAValider)");
            }
            finally
            {
                // This runs after success, after the early return or after an exception, so the
                // menu reflects whatever step rows were written before that point.
                tv.GererAffichageMenu();
            }
        }

        /// <summary>
        /// Permet de dévalider un fichier
        /// </summary>
        /// <param name="EtapeADevalide"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void DevaliderEtape(EnumEtape EtapeADevalide)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.DevaliderEtape()");
            }
        }

        /// <summary>
        /// Permet de récupérer la visibilité de l'étape
        /// </summary>
        /// <param name="typeetape"></param>
        /// <returns></returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public bool RecupererVisibilite(EnumEtape typeetape)
        {
            try
            {
                // The step name is formatted into the query text and the scalar result is
                // converted to bool. Unlike RecupererEtape, this does not create the table first.
                return Convert.ToBoolean(Etat.BaseEtab.SelectionScalar(string.Format(Requete.SELECT_ETAPE_VISIBLE, typeetape.ToString())));
            }
            catch (Exception ex)
            {

                throw new QuateviaException(ex, "EtapeSrv.RecupererVisibilite(EnumEtape typeetape)");
            }
        }

        /// <summary>
        /// Permet de récupérer la validité de l'étape
        /// </summary>
        /// <param name="typeetape"></param>
        /// <returns></returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public bool RecupererValidite(EnumEtape typeetape)
        {
            try
            {
                // Same lookup as RecupererVisibilite, but with the query that reads the validity
                // flag.
                return Convert.ToBoolean(Etat.BaseEtab.SelectionScalar(string.Format(Requete.SELECT_ETAPE_VALIDE, typeetape.ToString())));
            }
            catch (Exception ex)
            {

                throw new QuateviaException(ex, "EtapeSrv.RecupererVisibilite(EnumEtape typeetape)");
            }
        }

        /// <summary>
        /// Permet de mettre toutes les étapes comme invisible sauf l'identification établissement
        /// </summary>
        /// <param name="Visible"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void MAJTouteEtape(bool Visible)
        {
            try
            {
                // One update with a single Visible parameter covers the rows chosen by
                // UPDATE_ETAPE_VISIBLE. The table is not created first, and a false result is
                // thrown with the requested flag in the message.
                Format format = new Format();
                format.ChampFormat.Add(new ChampFormat("Visible", 0, 0, DbType.Boolean, Visible));
                if (!Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_ETAPE_VISIBLE, format))
                {
                    throw new Exception(string.Format(Message.ERREUR_UPDATE_ETAPE, Visible));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.MAJTouteEtape(bool Visible)");
            }
        }

        public bool EtapeExist(EnumEtape TypeEtape)
        {
            try
            {
                // A missing table answers false without creating it. Otherwise the step exists
                // when the count query for its name returns any value other than zero.
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETAPE))
                {
                    return false;
                }

                if (Etat.BaseEtab.SelectionCount(string.Format(Requete.SELECT_ETAPE_EXIST, TypeEtape.ToString())) == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.EtapeExist(EnumEtape TypeEtape)");
            }
        }

        /// <summary>
        /// Permet de récupérer l'étape
        /// </summary>
        /// <param name="typeetape"></param>
        /// <returns></returns>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public Etape RecupererEtape(EnumEtape typeetape)
        {
            Etape retour = null;
            try
            {
                #region controle de la table
                CreationTableEtape();
                #endregion

                // Only the first row is used: columns 1 and 2 are converted to bool and passed in
                // that order to the Etape constructor. When there is no row for the step, the
                // method returns null.
                List<List<object>> Select = Etat.BaseEtab.Selection(string.Format(Requete.SELECT_ETAPE, typeetape.ToString()));
                if (Select.Count > 0)
                {
                    retour = new Etape(typeetape, Convert.ToBoolean(Select[0][1]), Convert.ToBoolean(Select[0][2]));
                }

                return retour;
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.RecupererEtape(EnumEtape typeetape)");
            }
        }

        /// <summary>
        /// Permet d'insérer une étape
        /// </summary>
        /// <param name="etape"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void InsererEtape(Etape etape)
        {
            try
            {
                #region controle de la table
                CreationTableEtape();
                #endregion

                Format format = new Format();
                // The step is stored under its enum name, which is the same ToString() value the
                // lookup methods format into their queries.
                format.ChampFormat.Add(new ChampFormat("TypeEtape", 0, 12, DbType.String, etape.TypeEtape.ToString()));
                format.ChampFormat.Add(new ChampFormat("Visible", 0, 0, DbType.Boolean, etape.Visible));
                format.ChampFormat.Add(new ChampFormat("Valide", 0, 0, DbType.Boolean, etape.Valide));

                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_ETAPE, format))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ETAPE));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.InsererEtape(Etape etape)");
            }
        }

        /// <summary>
        /// Permet la mise à jour d'une étape
        /// </summary>
        /// <param name="etape"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void MAJEtape(Etape etape)
        {
            try
            {
                #region controle de la table
                // Each call checks the table again, so every MAJEtape call made by ValiderEtape
                // makes one existence check before its update.
                CreationTableEtape();
                #endregion

                Format format = new Format();
                format.ChampFormat.Add(new ChampFormat("Visible", 0, 0, DbType.Boolean, etape.Visible));
                format.ChampFormat.Add(new ChampFormat("TypeEtape", 0, 12, DbType.String, etape.TypeEtape.ToString()));
                format.ChampFormat.Add(new ChampFormat("Valide", 0, 0, DbType.Boolean, etape.Valide));
                // The parameters carry the step name and both flags to UPDATE_ETAPE, and a false
                // result is thrown with the step name in the message.
                if (!Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_ETAPE, format))
                {
                    throw new Exception(string.Format(Message.ERREUR_UPDATE_ETAPE, etape.TypeEtape.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.MAJEtape(Etape etape)");
            }
        }

        /// <summary>
        /// Permet d'enregistrer les étapes en une fois
        /// </summary>
        /// <param name="lstEtape"></param>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 01/12/2015
        /// --> Création</remarks>  
        public void EnregistrerEtapes(List<Etape> lstEtape)
        {
            try
            {
                #region controle de la table
                CreationTableEtape();
                #endregion

                // Each step gets its own Insertion call, so a failure stops the loop after the
                // steps before it were already sent. An empty list only makes sure the table
                // exists.
                foreach (Etape item in lstEtape)
                {
                    Format format = new Format();
                    format.ChampFormat.Add(new ChampFormat("TypeEtape", 0, 12, DbType.String, item.TypeEtape.ToString()));
                    format.ChampFormat.Add(new ChampFormat("Visible", 0, 0, DbType.Boolean, item.Visible));
                    format.ChampFormat.Add(new ChampFormat("Valide", 0, 0, DbType.Boolean, item.Valide));
                    if (!Etat.BaseEtab.Insertion(Requete.INSERTION_ETAPE, format))
                    {
                        throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ETAPE));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.EnregistrerEtapes(List<Etape> lstEtape)");
            }
        }

        /// <summary>
        /// Permet de créer la table
        /// </summary>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void CreationTableEtape()
        {
            try
            {
                // Creates the table only when it is missing, so the repeated calls from the read
                // and write methods cost one existence check each.
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETAPE))
                {
                    if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_ETAPE))
                    {
                        throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_ETAPE));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.RecupererVisibilite(EnumEtape typeetape)");
            }
        }

        /// <summary>
        /// Permet de supprimer toutes les étapes
        /// </summary>
        /// <remarks>HISTORIQUE : Version : 2.1.0.0
        /// --> Date : 26/10/2015
        /// --> Création</remarks>  
        public void SupprimerEtapes()
        {
            try
            {
                // Removes all steps by dropping the table, and the next method that runs
                // CreationTableEtape recreates it with no rows. When there is no table, nothing
                // happens.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETAPE))
                {
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_ETAPE)))
                    {
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_ETAPE));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "EtapeSrv.SupprimerEtapes()");
            }
        }
    }
}
