using System;
using System.Collections.Generic;
using System.Data;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Classe de services pour la manipulation des paramètres enregistrés dans une base de données SQLite.
    /// </summary>
    public class ParamSrv
    {
        /// <summary>
        /// Liste qui contient les paramètres sauvegardés dans la base SQLite. 
        /// Le type string de la liste correspond aux clés, l'autre comportent les valeurs des paramètres sauvegardés .
        /// </summary>
        private static Dictionary<string, string> _ListeParam = new Dictionary<string, string>();

        /// <summary>
        /// Obtention du numéro de version sauvegardé dans la base de données SQLite.
        /// </summary>
        /// <returns> Version du logiciel</returns>
        /// <exception cref="QuateviaException"></exception>
        public string ObtenirVersionLogiciel()
        {
            // When the key is absent, the empty string is returned rather than null.
            string version = "";
            try
            {
                ChargerListeParam();
                if (_ListeParam.ContainsKey(Constant.VERSION_SRV))
                {
                    version = _ListeParam[Constant.VERSION_SRV];
                }

            }
            catch (Exception exc)
            {
                // Every failure, including a failed load, reaches the caller as a
                // QuateviaException carrying this method's name.
                throw new QuateviaException(exc, "ParamSrv.ObtenirVersionLogiciel()");
            }

            return version;
        }

        /// <summary>
        /// Enregistrement du numéro de version dans la base de données SQLite.
        /// </summary>
        public void EnregistrerVersionLogiciel(string valeur)
        {
            try
            {
                EnregistrerParam(Constant.VERSION_SRV, valeur);
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.EnregistrerVersionLogiciel()");
            }

        }

        /// <summary>
        /// Obtention du dernier utiliateur connecté sauvegardé dans la base de données SQLite.
        /// </summary>
        /// <returns> dernier utilisateur connecté </returns>
        /// <exception cref="QuateviaException"></exception>
        public string ObtenirUtilEnCours()
        {
            string user = "";
            try
            {
                ChargerListeParam();
                if (_ListeParam.ContainsKey(Constant.USERID))
                {
                    user = _ListeParam[Constant.USERID];
                }

            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.ObtenirUtilEnCours()");
            }

            return user;
        }

        /// <summary>
        /// Enregistrement du numéro identifiant de l'utilisateur dernier connecté  dans la base de données SQLite.
        /// </summary>
        public void EnregistrerUtilEnCours(string valeur)
        {
            try
            {
                EnregistrerParam(Constant.USERID, valeur);
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.EnregistrerUtilEnCours()");
            }

        }

        /// <summary>
        /// Obtention du dernier environnement (boutique/production) connecté sauvegardé dans la base de données SQLite.
        /// </summary>
        /// <returns> environnement defini </returns>
        /// <exception cref="QuateviaException"></exception>
        public string ObtenirEnvironnementPMSI()
        {
            string environnement = "";
            try
            {
                ChargerListeParam();
                if (_ListeParam.ContainsKey(Constant.ENVIRONNEMENT))
                {
                    environnement = _ListeParam[Constant.ENVIRONNEMENT];
                }

            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.ObtenirEnvironnementEnCours()");
            }

            return environnement;
        }

        /// <summary>
        /// Enregistrement du dernier environnement (boutique/production) connecté  dans la base de données SQLite.
        /// </summary>
        public void EnregistrerEnvironnementPMSI(string valeur)
        {
            try
            {
                // Only an empty string or one of the two environment constants is stored. Any
                // other value is refused before the database is touched.
                if (valeur == "" || valeur == Constant.ENVIRONNEMENT_BOUTIQUE || valeur == Constant.ENVIRONNEMENT_PROD)
                {
                    EnregistrerParam(Constant.ENVIRONNEMENT, valeur);
                }
                else
                {
                    throw new Exception("Environnement PMSI incorrect pour enregistrement dans la base de données SQLite.");
                }
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.EnregistrerEnvironnementEnCours()");
            }

        }

        /// <summary>
        /// Enregistrement d'un paramètre (clé/valeur) dans la base de données SQLite.
        /// </summary>
        private void EnregistrerParam(string cle, string valeur)
        {
            try
            {
                // The table is ensured before the insert so the first save works on a new
                // database.
                CreationTableParam();

                Format format = new Format();
                format.ChampFormat.Add(new ChampFormat("Cle", 0, 0, DbType.String, cle));
                format.ChampFormat.Add(new ChampFormat("Valeur", 0, 0, DbType.String, valeur));

                // A false return from the query is turned into an exception, so callers see a
                // single failure path.
                if (!Etat.BaseMain.ExecuterRequete(Requete.INSERTION_PARAM, format))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_PARAM));
                }
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.EnregistrerParam()");
            }
        }

        /// <summary>
        /// Chargement de la liste des paramètres sauvegardés dans la base de données SQLite.
        /// </summary>
        private void ChargerListeParam()
        {
            // The shared cache is replaced before the read, so a failed load leaves it empty or
            // partly filled, never holding the previous contents. It is rebuilt on every getter
            // call, so the getters always reflect the database rather than an earlier read.
            _ListeParam = new Dictionary<string, string>();
            try
            {
                // Making sure the table exists first means a fresh database reads as an empty list
                // instead of failing.
                CreationTableParam();
                Format format = new Format();

                foreach (List<object> resultat in Etat.BaseMain.Selection(Requete.SELECT_PARAM, format))
                {
                    // Column 0 is taken as the key and column 1 as the value. A null cell becomes
                    // an empty string. If two rows carry the same key, Add throws and the whole
                    // load fails.
                    _ListeParam.Add(Convert.ToString(resultat[0]), Convert.ToString(resultat[1]));
                }

            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.ChargerListeParam()");
            }
        }

        /// <summary>
        /// Création de la table SQLite de la base de données de la table "param" qui contient les paramètres sauvegardés.
        /// </summary>
        /// <exception cref="QuateviaException"></exception>
        private void CreationTableParam()
        {
            try
            {
                // Thanks to short-circuit evaluation, creation is attempted only when the table is
                // missing. The exception is raised only when the table is missing and creation
                // also fails.
                if (!Etat.BaseMain.VerificationTableExist(Requete.TABLE_PARAM) && !Etat.BaseMain.CreationNouvelleTable(Requete.CREATION_TABLE_PARAM))
                {
                    throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.CREATION_TABLE_PARAM));
                }
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "ParamSrv.CreationTableParam");
            }

        }
    }
}
