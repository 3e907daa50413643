/*
 * Keeps the SA table and the UMSA link table, which ties UM numbers to SA numbers, in the
 * Etat.BaseEtab database. Enregistrer imports a semicolon-separated file into SA and recreates
 * UMSA empty. MAJUmSAC then fills UMSA from a list of SA objects. Reads go through
 * TransformationEnSA, which turns raw rows into SA objects and, when UMSA exists, looks up each
 * SA's UM. The full SA list and the UM-to-SA dictionary are cached in fields. Every public method
 * wraps any failure in a QuateviaException carrying the method name, so nested calls produce
 * nested wrappers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    public class SaSrv : ControlerSrv
    {
        /// <summary>
        /// Maps a UM number to its SA. It is built lazily by ChargerListeSA_UM and rebuilt on
        /// demand by RecupererSAParUM.
        /// </summary>
        private Dictionary<string, SA> _lstUMSAC;

        /// <summary>
        /// Cache of every SA row. It stays null until RecupererTouteSA first loads it, and is set
        /// back to null if that load fails.
        /// </summary>
        private List<SA> _lstToutesSA;

        //Créer la table SA s'il n'existe pas
        public void CreationTableSA()
        {
            try
            {
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_SA))
                {
                    if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_SA))
                        throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_SA));
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }   
        }

        //Supprimer la table SA
        public void SupprimerTableSA()
        {
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_SA))
                {
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_SA)))
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_SA));
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }   
        }

        /// <summary>
        ///   Mettre à jour la table des services : Recréer la table des UMSA
        ///                                         Insérer les services du fichier
        /// </summary>
        /// <param name="fileName"> file dispo dans dossier Config </param>
        public bool Enregistrer(string fileName)
        {
            StreamReader rd = null;
            bool okEnreg = false;

            try
            {
                // CreationTableSA only creates a missing table, so imported rows are added to any
                // rows already in SA. CreationTableUmSA, by contrast, drops and recreates UMSA, so
                // an import discards all existing UM links.
                CreationTableSA();
                CreationTableUmSA();

                // The file is read using the platform's default encoding rather than a fixed one.
                rd = new StreamReader(fileName, Encoding.Default);

                string line = "";
                int cpt = 0;

                List<Format> lst = new List<Format>();

                while ((line = rd.ReadLine()) != null)
                {
                    cpt = cpt + 1;
                    // Blank lines are skipped. Any other line must have enough fields for the PMSI
                    // field in use, or the index throws and the whole import fails.
                    if (line != string.Empty)
                    {
                        string[] ligne = line.Split(';');

                        Format format = new Format();

                        // For HAD, a line such as "12;Name;34;SAC" gives Numero 12, NOM Name, NUM
                        // 34 and TYPE SAC.
                        if (Etat.ChampPMSI == champPMSI.HAD)
                        {
                            format.ChampFormat.Add(new ChampFormat("@Numero", 0, 0, DbType.String, ligne[0], null));
                            format.ChampFormat.Add(new ChampFormat("@TYPE", 0, 0, DbType.String, ligne[3], null));
                            format.ChampFormat.Add(new ChampFormat("@NumUM", 0, 0, DbType.String, null, null));
                            format.ChampFormat.Add(new ChampFormat("@NOM", 0, 0, DbType.String, ligne[1], null));
                            format.ChampFormat.Add(new ChampFormat("@NUM", 0, 0, DbType.String, ligne[2], null));
                        }

                        // For MCO and SSR, a line such as "12;Name;SAC" gives Numero 12, NOM Name
                        // and TYPE SAC, and NUM is sent as null. NumUM is null in both layouts.
                        if (Etat.ChampPMSI == champPMSI.MCO || Etat.ChampPMSI == champPMSI.SSR)
                        {
                            format.ChampFormat.Add(new ChampFormat("@Numero", 0, 0, DbType.String, ligne[0], null));
                            format.ChampFormat.Add(new ChampFormat("@TYPE", 0, 0, DbType.String, ligne[2], null));
                            format.ChampFormat.Add(new ChampFormat("@NumUM", 0, 0, DbType.String, null, null));
                            format.ChampFormat.Add(new ChampFormat("@NOM", 0, 0, DbType.String, ligne[1], null));
                            format.ChampFormat.Add(new ChampFormat("@NUM", 0, 0, DbType.String, null, null));
                        }

                        lst.Add(format);
                    }
                }

                // All parsed lines are inserted in one call after the loop, so a line that fails
                // to parse stops the import before anything is written.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_SA, lst))
                    throw new Exception("Erreur lors de l'insertion du fichier dans " + Requete.TABLE_SA);

                okEnreg = true;
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
            finally
            {
                // Closes the reader whether parsing succeeded or threw.
                if (rd != null)
                    rd.Close();
            }

            // This is true on success. Every failure path throws instead of returning false.
            return okEnreg;
        }

        /// <summary>
        ///  Recupérer toutes les SA de la base
        /// </summary>
        public List<SA> RecupererTouteSA()
        {
            try
            {
                //chargée une seule fois
                if (_lstToutesSA == null)
                {
                   // The list is set to empty before loading, so a failed load would leave an
                   // empty cache. The catch below sets it back to null so the next call retries.
                   _lstToutesSA = new List<SA>();

                    CreationTableSA();
                    // Once loaded, later calls return this same list without querying the database
                    // again.
                    _lstToutesSA = TransformationEnSA(Etat.BaseEtab.Selection(Requete.SELECT_SA));
                }
            }
            catch (Exception e)
            {
                _lstToutesSA = null;
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }

            return _lstToutesSA;
        }

        /// <summary>
        ///  Recupérer les SA par type
        /// </summary>
        /// <param name="type">type de SA recherché</param>
        public List<SA> RecupererSAParType(TypeSA type)
        {
            List<SA> lst = new List<SA>();
            try
            {
                // Both tables are created when missing, so the select and the UMSA lookup in
                // TransformationEnSA have tables to query.
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_UMSA))
                {
                    Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_UMSA);
                }

                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_SA))
                {
                    Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_SA);
                }

                // The enum member name is placed in the query text, e.g. TypeSA.SAC becomes "SAC".
                lst = TransformationEnSA(Etat.BaseEtab.Selection(string.Format(Requete.SELECT_SA_PAR_TYPE, type.ToString())));
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }

            return lst;
        }

        //Recréer la table UMSA (supprimée si elle existe)
        public void CreationTableUmSA()
        {
            try
            {
                // Any existing UMSA table and its rows are dropped, so the new table always starts
                // empty.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_UMSA))
                    Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_UMSA));

                if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_UMSA))
                    throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_UMSA));
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
        }

        //Supprimer la table UMSA
        public void SupprimerTableUMSA()
        {
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_UMSA))
                {
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_UMSA)))
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_UMSA));
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        ///   Recréer la table des UMSA et y enregistrer l'UM de chaque SA
        /// </summary>
        /// <returns></returns>
        public bool MAJUmSAC(List<SA> lstSA)
        {
            // This is never set to false. A failed insert throws instead.
            bool reponse = true;
            try
            {
                //Recréer la table des UMSA
                CreationTableUmSA();

                //Créer les SAs
                foreach (SA sa in lstSA)
                {
                    Format format = new Format();
                    format.ChampFormat.Add(new ChampFormat("@NumUM", 0, 0, DbType.String, sa.NumUm, null));
                    format.ChampFormat.Add(new ChampFormat("@Numero", 0, 0, DbType.String, sa.Numero, null));
                    // Each SA gets its own insert. If one fails mid-loop, the earlier rows remain
                    // in the new table and the later ones are never written.
                    if (!Etat.BaseEtab.Insertion(Requete.INSERTION_UMSA, format))
                        throw new Exception(string.Format(Message.ERREUR_INSERTION_UMSA, Requete.INSERTION_UMSA + sa.NumUm + sa.Id.ToString()));
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }

            return reponse;
        }

        private void ChargerListeSA_UM()
        {
            try
            {
                // Each call starts from an empty dictionary. The SA list, however, comes from the
                // RecupererTouteSA cache and is not reloaded here.
                _lstUMSAC = new Dictionary<string, SA>();
                List<SA> lstSA = RecupererTouteSA();
                foreach (List<object> resultats in Etat.BaseEtab.Selection(Requete.SELECT_UMSA))
                {
                    // In each UMSA row, column 0 holds the UM number and column 1 holds the SA
                    // number.
                    string umSA = resultats[0].ToString();

                    foreach (SA sa in lstSA)
                    {
                        // The first row seen for a given UM wins. For rows ("U1","S1") then
                        // ("U1","S2"), U1 maps to the SA numbered S1. A row whose SA number
                        // matches no cached SA is skipped.
                        if (!_lstUMSAC.ContainsKey(umSA) && resultats[1].ToString() == sa.Numero)
                        {
                            _lstUMSAC.Add(resultats[0].ToString(), sa);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        ///  Recupérer la SA selon l'UM envoyé en paramètre
        /// </summary>
        /// <param name="numum">numéro de l'UM</param>
        /// <param name="rechargerListUMSAC">oui ou non (oui si nouveau duplicodage fait)</param>
        public SA RecupererSAParUM(string numum, bool rechargerListUMSAC)
        {
            try
            {
                // A true flag forces a rebuild so recent UMSA changes are seen. Otherwise the
                // dictionary is built only on first use.
                if (rechargerListUMSAC)
                    ChargerListeSA_UM();
                else
                    if(_lstUMSAC == null)
                        ChargerListeSA_UM();

                //Lorsque l'UM n'existe pas
                if (!_lstUMSAC.ContainsKey(numum))
                    return null;

                // A UM with no link, or whose link matched no SA, returns null rather than
                // throwing.
                return _lstUMSAC[numum];
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
        }

        private List<SA> TransformationEnSA(List<List<object>> list)
        {
            List<SA> lst = new List<SA>();
            try
            {
                // The flag erreur becomes true only when the UMSA table exists. In that case each
                // SA's UM is looked up below.
                bool erreur = false;
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_UMSA))
                    erreur = true;

                foreach (List<object> resultats in list)
                {
                    SA sa = new SA();
                    // Columns are read by position: 0 id, 1 number, 2 name, 3 type text, 4
                    // SuiviSejourHad.
                    sa.Id = Convert.ToInt32(resultats[0]);
                    sa.Numero = Convert.ToString(resultats[1]);
                    sa.Nom = resultats[2].ToString();

                    // The type text is compared with each enum member name. Text that matches none
                    // leaves Type at its default value.
                    if (resultats[3].ToString() == TypeSA.SAC.ToString())
                        sa.Type = TypeSA.SAC;
                    else if (resultats[3].ToString() == TypeSA.SAMT.ToString())
                        sa.Type = TypeSA.SAMT;
                    else if (resultats[3].ToString() == TypeSA.SAMX.ToString())
                        sa.Type = TypeSA.SAMX;
                    else if (resultats[3].ToString() == TypeSA.SAMTM.ToString())
                        sa.Type = TypeSA.SAMTM;
                    else if (resultats[3].ToString() == TypeSA.SAMTP.ToString())
                        sa.Type = TypeSA.SAMTP;
                    else if (resultats[3].ToString() == TypeSA.SAspecifique.ToString())
                        sa.Type = TypeSA.SAspecifique;
                    else if (resultats[3].ToString() == TypeSA.SA_INTERVENANT_SALARIE.ToString())
                    sa.Type = TypeSA.SA_INTERVENANT_SALARIE;
                    else if (resultats[3].ToString() == TypeSA.SA_INTERVENANT_PERS_EXT.ToString())
                        sa.Type = TypeSA.SA_INTERVENANT_PERS_EXT;
                    else if (resultats[3].ToString() == TypeSA.SA_HORS_COMPTA_EXPLOIT.ToString())
                        sa.Type = TypeSA.SA_HORS_COMPTA_EXPLOIT;
                    else if (resultats[3].ToString() == TypeSA.SA_INTERVENANT_INTERIM.ToString())
                        sa.Type = TypeSA.SA_INTERVENANT_INTERIM;

                    sa.SuiviSejourHad = resultats[4].ToString();

                    if (erreur)
                    {
                        // This runs one extra query per SA, keyed on its number.
                        Format format = new Format();
                        format.ChampFormat.Add(new ChampFormat("@Numero", 0, 0, DbType.String, sa.Numero, null));
                        List<List<Object>> reponse = Etat.BaseEtab.Selection(Requete.SELECT_NUMUM_UMSA, format);
                        // Only the first row's first column is used. With no match, NumUm is left
                        // unset.
                        if (reponse != null && reponse.Count > 0)
                            sa.NumUm = reponse[0][0].ToString();
                    }

                    lst.Add(sa);
                }
            }
            catch (Exception e)
            {
                throw (new QuateviaException(e, MethodBase.GetCurrentMethod().Name));
            }
            return lst;
        }

    }
}
