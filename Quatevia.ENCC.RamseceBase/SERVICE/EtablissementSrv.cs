/*
 * Stores establishment records in a local table through Etat.BaseMain, reads them back as typed
 * Etablissement objects, chooses the current one, deletes by geographic FINESS and checks FINESS
 * numbers against their check digit. The constructor fills the shared Etat.EtabEnCours when it is
 * unset by calling RecupererEtabEnCours, which goes through RecupererLesEtablissement and creates
 * the table if it is absent. Enregistrer creates the table, opens a transaction, optionally clears
 * the current flag, inserts one row and then commits or rolls back. Rows are read back by
 * position, so the column order returned by SELECT_ETABLISSEMENT must match the order of reads in
 * TransformationEnEtablissement. Each read replaces the list held in _listEtablissement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Service Etablissement
    /// </summary>
    public class EtablissementSrv : ControlerSrv
    {
        #region |  Champs privés  |

        /// <summary>
        /// DAO
        /// </summary>
        private QuateviaList<Etablissement> _listEtablissement;
        /// <summary>
        /// Fichier de controle
        /// </summary>
        private dsControle _dsControl;

        private int _idfichier;

        private string _nomfichier;


        #endregion

        #region |  Propriétés  |

        /// <summary>
        /// Renvoi le nom du fichier de sortie
        /// </summary>
        public string NomFicSortie
        {
            // "Etab.bin" is appended with no separator, so RepExportFicSortie must already end
            // with one; if Etat.EtabEnCours is null, reading this property throws
            // NullReferenceException.
            get { return Etat.EtabEnCours.RepExportFicSortie + "Etab.bin"; }
        }

        #endregion

        #region |  Constructeur  |
        /// <summary>
        /// Constructeur
        /// </summary>
        public EtablissementSrv()
        {
            //initialisation du fichier de control
            _dsControl = new dsControle();

            // recuperer etab en cour
            if (Etat.EtabEnCours == null)
            {
                // Loading only happens while the shared value is null; with an empty table
                // RecupererEtabEnCours returns null, so the next construction tries again, and the
                // read may create the table as a side effect.
                Etat.EtabEnCours = RecupererEtabEnCours();
                
            }
        }

        #endregion

        #region |  Accesseurs  |

        /// <summary>
        /// Retourne le fichier de controle
        /// </summary>
        public dsControle DsControl
        {
            get { return _dsControl; }
        }


        /// <summary>
        /// Retourne L'identifant du fichie en cours
        /// </summary>
        public int Idfichier
        {
            get
            {
                return _idfichier;
            }
            set
            {
                _idfichier = value;
            }
        }

        /// <summary>
        /// Retourne le nom du fichier
        /// </summary>
        public string Nomfichier
        {
            get
            {
                return _nomfichier;
            }
            set
            {
                _nomfichier = value;
            }
        }

        #endregion

        #region |  Méthodes  |
        /// <summary>
        /// Enregistrer un établissement
        /// </summary>
        /// <param name="etab">Etablissement</param>
        public void Enregistrer(Etablissement etab)
        {
            // With false, the stored EtabCourant is whatever the caller already set on etab.
            Enregistrer(etab, false);
        }


        /// <summary>
        /// Enregistrer un établissement
        /// </summary>
        /// <param name="etab">Etablissement</param>
        public void Enregistrer(Etablissement etab, bool SelectEtabCourant)
        {
            // Table creation runs before the transaction starts, so it is not part of the
            // rollback; any failure in this block still reaches the catch, which calls
            // AnnulerTransaction.
            try
            {
                //Création de la table uniquement pour la premiere fois
                CreationTableEtablissement();

                //demarrer la transaction
                Etat.BaseMain.DemarrerTransaction();

                if (SelectEtabCourant)
                {
                    // This changes the caller's object, so both etab and the inserted row are
                    // marked current.
                    etab.EtabCourant = true;
                    // Clearing the existing flags runs in the same transaction as the insert, so a
                    // failed insert rolls this update back too.
                    Etat.BaseMain.ExecuterRequete(Requete.UPDATE_ETAB_SETFALSE_COURRANT);
                }

                // Each ChampFormat carries a parameter name, two zeros, a DbType and the value.
                // The fields are in the same order as the positional reads in
                // TransformationEnEtablissement.
                Format formatCourant = new Format();
                formatCourant.ChampFormat.Add(new ChampFormat("Id", 0, 0, DbType.Int32, etab.Id));
                formatCourant.ChampFormat.Add(new ChampFormat("FinessGeo", 0, 0, DbType.String, etab.FINESS_Geo));
                formatCourant.ChampFormat.Add(new ChampFormat("FinessJuridique", 0, 0, DbType.String, etab.FINESS_Juridique));
                formatCourant.ChampFormat.Add(new ChampFormat("RaisonSociale", 0, 0, DbType.String, etab.RaisonSociale));
                // For an int-based enum, GetHashCode returns the underlying integer, so a status
                // with value 2 is stored as 2; on reading, Convert.ToInt32 and Enum.ToObject turn
                // it back into the enum.
                formatCourant.ChampFormat.Add(new ChampFormat("Statut", 0, 0, DbType.String, etab.Statut.GetHashCode()));
                formatCourant.ChampFormat.Add(new ChampFormat("OptionTarif", 0, 0, DbType.Int32, etab.OptionTarif));
                formatCourant.ChampFormat.Add(new ChampFormat("PresencePUI", 0, 0, DbType.Boolean, etab.PresencePUI));
                formatCourant.ChampFormat.Add(new ChampFormat("PASAEnActivite", 0, 0, DbType.Boolean, etab.PASAEnActivite));
                formatCourant.ChampFormat.Add(new ChampFormat("UHREnActivite", 0, 0, DbType.Boolean, etab.UHREnActivite));
                formatCourant.ChampFormat.Add(new ChampFormat("UniteAlzheimer", 0, 0, DbType.Boolean, etab.UniteAlzheimer));
                formatCourant.ChampFormat.Add(new ChampFormat("UHRPASA", 0, 0, DbType.Boolean, etab.UHR_PASA));
                formatCourant.ChampFormat.Add(new ChampFormat("AlzheimerPASA", 0, 0, DbType.Boolean, etab.Alzheimer_PASA));
                formatCourant.ChampFormat.Add(new ChampFormat("AutreUnite", 0, 0, DbType.Boolean, etab.AutreUnite));
                formatCourant.ChampFormat.Add(new ChampFormat("NbPlaceHP", 0, 0, DbType.Int32, etab.NbPlaceHP));
                formatCourant.ChampFormat.Add(new ChampFormat("NbPlaceHT", 0, 0, DbType.Int32, etab.NbPlaceHT));
                formatCourant.ChampFormat.Add(new ChampFormat("NbPlaceAJ", 0, 0, DbType.Int32, etab.NbPlaceAJ));
                formatCourant.ChampFormat.Add(new ChampFormat("NbPlaceAideSoc", 0, 0, DbType.Int32, etab.NbPlaceAideSoc));
                formatCourant.ChampFormat.Add(new ChampFormat("EtabCourant", 0, 0, DbType.Boolean, etab.EtabCourant));
                formatCourant.ChampFormat.Add(new ChampFormat("Trimestre", 0, 0, DbType.String, etab.Trimestre));

                // A false return is turned into an exception so that the catch below rolls back
                // the transaction.
                if (!Etat.BaseMain.Insertion(Requete.INSERTION_ETABLISSEMENT, formatCourant))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ETABLISSEMENT));
                }

                // valider la transaction
                Etat.BaseMain.ValiderTransaction();
            }
            catch (Exception ex)
            {
                // Every failure in this method, including table creation, rolls back and is
                // rethrown wrapped, with the original exception kept as the inner one.
                Etat.BaseMain.AnnulerTransaction();
                throw new QuateviaException(ex, "Erreur lors de l'insertion d'un établissement");
            }
        }

        /// <summary>
        /// Retourne tous les établissements
        /// </summary>
        /// <returns>QuateviaList d'établissements</returns>
        public QuateviaList<Etablissement> RecupererLesEtablissement()
        {
            try
            {
                // If the select or the mapping throws, the field keeps this empty list, and the
                // exception is wrapped and rethrown.
                _listEtablissement = new QuateviaList<Etablissement>();

                // vérification existance de la table établissement
                if (!Etat.BaseMain.VerificationTableExist(Requete.TABLE_ETABLISSEMENT))
                {
                    //Création de la table
                    Etat.BaseMain.CreationNouvelleTable(Requete.CREATION_TABLE_ETABLISSEMENT);
                }

                // exécution de la requete récupérant tous les établissements
                _listEtablissement = TransformationEnListEtablissement(Etat.BaseMain.Selection(Requete.SELECT_ETABLISSEMENT));
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de la récupération des établissements");
            }

            // Returns the same instance stored in _listEtablissement, which RecupererEtabEnCours
            // then reuses.
            return _listEtablissement;

        }

        /// <summary>
        /// Retourne l'établissement en cours
        /// </summary>
        /// <returns>Etablissement en cours</returns>
        public Etablissement RecupererEtabEnCours()
        {
       

            Etablissement unEtab = null;

            try
            {
                _listEtablissement = RecupererLesEtablissement();

                // parcourir les établissements à la recherche de l'établissement en cours
                foreach (Etablissement etab in _listEtablissement)
                {
                    // The first flagged row in SELECT order wins; any later rows that are also
                    // flagged are ignored.
                    if (etab.EtabCourant)
                    {
                        unEtab = etab;
                        break;
                    }
                }

                // dans le cas wu on ne trouve pas d'établissement on récupère le premier établissement de la liste
                if (unEtab == null && _listEtablissement.Count > 0)
                {
                    // With no flagged row, the first row is used; with an empty table, unEtab
                    // stays null and null is returned.
                    unEtab = _listEtablissement[0];
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de la récupération de l'établissement en cours");
            }

            return unEtab;
        }

        /// <summary>
        /// Supprimer un établissement
        /// </summary>
        /// <param name="etab">Etablissement</param>
        public void SupprimerEtablissement(Etablissement etab)
        {
            try
            {
                // When the table does not exist, nothing is deleted and no error is raised. A null
                // FINESS_Geo becomes an empty string, and single quotes are doubled for the SQL
                // literal, so O'X is sent as O''X.
                if (Etat.BaseMain.VerificationTableExist(Requete.TABLE_ETABLISSEMENT)
                    && !Etat.BaseMain.ExecuterRequete(string.Format(Requete.DELETE_ETABLISSEMENT, (etab.FINESS_Geo ?? string.Empty).Replace("'", "''"))))
                {
                    // ExecuterRequete returning false is turned into an exception naming the
                    // unescaped FINESS_Geo, which the catch then wraps.
                    throw new Exception("Erreur lors de la suppression de l'etablissement : " + etab.FINESS_Geo);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de la suppression de l'établissement");
            }
        }

        /// <summary>
        /// Transfomation d'une list d'object Etablissement en List d'établissement
        /// </summary>
        /// <param name="list">liste des établissements</param>
        /// <returns>Etablissement</returns>
        private Etablissement TransformationEnEtablissement(List<object> list)
        {
            Etablissement unEtab = null;

            try
            {
                unEtab = new Etablissement();
                // Each read advances i, so the row must hold at least 19 values in this order; a
                // shorter row throws ArgumentOutOfRangeException, which is wrapped below.
                int i = 0;
                unEtab.Id = Convert.ToInt32(list[i++]);
                // A DBNull value gives an empty string through ToString, while a real null
                // reference would throw.
                unEtab.FINESS_Geo = list[i++].ToString();
                unEtab.FINESS_Juridique = list[i++].ToString();
                unEtab.RaisonSociale = list[i++].ToString();

                // convertion de l'entier en enumEvent
                object o = Enum.ToObject(typeof(Etablissement.EnumStatut), Convert.ToInt32(list[i++]));
                // Enum.ToObject accepts any integer, so a stored value that matches no EnumStatut
                // member still yields an enum value with no error.
                unEtab.Statut = (Etablissement.EnumStatut)o;

                // Convert.ToInt32 on DBNull throws InvalidCastException, so a null OptionTarif
                // makes the whole row fail.
                unEtab.OptionTarif = Convert.ToInt32(list[i++]);

                // gestion des nulls pour les booléens
                unEtab.PresencePUI = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                // Each flag reads list[i++] and then list[i - 1], which is the same element
                // because i has already moved on; DBNull becomes null rather than false.
                unEtab.PASAEnActivite = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                unEtab.UHREnActivite = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                unEtab.UniteAlzheimer = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                unEtab.UHR_PASA = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                unEtab.Alzheimer_PASA = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);
                unEtab.AutreUnite = list[i++].Equals(System.DBNull.Value) ? (bool?)null : Convert.ToBoolean(list[i - 1]);

                // autres champs numériques
                unEtab.NbPlaceHP = Convert.ToInt32(list[i++]);
                // The four place counts have no DBNull check, unlike the flags. EtabCourant, read
                // next, maps DBNull to false because that property is used as a plain bool.
                unEtab.NbPlaceHT = Convert.ToInt32(list[i++]);
                unEtab.NbPlaceAJ = Convert.ToInt32(list[i++]);
                unEtab.NbPlaceAideSoc = Convert.ToInt32(list[i++]);

                //Etablissement principal
                unEtab.EtabCourant = list[i++] != DBNull.Value ? Convert.ToBoolean(list[i - 1]) : false;

                // caractere trimestre
                unEtab.Trimestre = list[i++].ToString();
            }
            catch (Exception ex)
            {
                // Every mapping failure, whether from a cast, an index or a null, is wrapped into
                // a single QuateviaException.
                throw new QuateviaException(ex, "Erreur lors de la transformation d'une liste en établissement");
            }

            return unEtab;
        }

        /// <summary>
        /// Transfomation d'un Système List en List d'établissement
        /// </summary>
        /// <param name="list">liste des établissements</param>
        /// <returns>QuateviaList de type Etablissement</returns>
        private QuateviaList<Etablissement> TransformationEnListEtablissement(List<List<object>> list)
        {
            QuateviaList<Etablissement> listEtablissement = new QuateviaList<Etablissement>();

            try
            {
                // Rows are mapped in order, and one bad row aborts the whole list.
                foreach (List<object> element in list)
                {
                    Etablissement unEtab = TransformationEnEtablissement(element);
                    listEtablissement.Add(unEtab);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listEtablissement;
        }

        /// <summary>
        /// Créer la table établissement si elle n'éxiste pas deja
        /// </summary>


        private void CreationTableEtablissement()
        {
            try
            {
                if (!Etat.BaseMain.VerificationTableExist(Requete.TABLE_ETABLISSEMENT))
                {
                    // Unlike RecupererLesEtablissement, this path checks the creation result and
                    // raises an error when it is false.
                    if (!Etat.BaseMain.CreationNouvelleTable(Requete.CREATION_TABLE_ETABLISSEMENT))
                    {
                        throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_ETABLISSEMENT));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors du traitement de la création de la table établissement");
            }
        }

        #endregion

        #region "Méthodes statiques"

        /// <summary>
        /// Verification du format du Finess 
        /// </summary>
        /// <param name="Finess">9 chiffres </param>
        /// <returns>
        ///  false si le format ou la cle de controle est invalide, true sinon
        /// </returns>
        public static bool VerifFiness(string Finess)
        {
            // The value must have exactly nine characters, all digits except the second, which may
            // also be A or B; a null value makes Regex.IsMatch throw ArgumentNullException.
            if (!Regex.IsMatch(Finess, "^[0-9][0-9AB][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$"))
            {

                return false;
            }
            // The key is computed from the first eight characters and compared with the ninth,
            // which the regex guarantees is a digit.
            if (CalcCleFiness(Finess.Substring(0, 8)) != Convert.ToInt32(Finess.Substring(8, 1)))
            {
                // cle controle incorrecte 
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calcul de la clé sur les 8 premieres positions
        /// </summary>
        /// <param name="NFiness">8 premieres positions du finess</param>
        /// <returns>Clé calculée</returns>
        private static int CalcCleFiness(string NFiness)
        {
            int Cle, Res;
            Cle = Res = 0;
            // A and B count as 0 in the key, so "2A" is computed as "20".
            NFiness = NFiness.Replace("A", "0").Replace("B", "0");

            // Positions 1, 3, 5 and 7 are added as they are. Positions 2, 4, 6 and 8 are doubled
            // and the digits of the product are added. For 12345678, the odd positions give
            // 1+3+5+7=16 and the even ones give 4+8+(1+2)+(1+6)=22, for a total of 38.
            for (int i = 1; i < 9; i++)
            {
                if (i % 2 == 0)
                {
                    Res = Convert.ToInt32(NFiness[i - 1].ToString()) * 2;
                    Cle = Cle + ((int)(Res / 10) + (Res % 10));
                }
                else
                {
                    Cle = Cle + Convert.ToInt32(NFiness[i - 1].ToString());
                }
            }

            // The key is the step up to the next multiple of ten: with 38, 38 % 10 = 8 and 10 - 8
            // = 2, so 123456782 passes.
            Cle = 10 - (Cle % 10);
            // A total that is already a multiple of ten, such as 40, gives 10, which is reduced to
            // the single digit 0.
            if (Cle == 10)
            {
                Cle = 0;
            }

            return Cle;
        }
        #endregion
    }
}
