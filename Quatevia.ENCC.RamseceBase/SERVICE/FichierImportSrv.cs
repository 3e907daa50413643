/*
 * Keeps a table of import files in the establishment database through Etat.BaseEtab: each saved
 * row holds an id, an information type, a title, a path, an import flag, an import-OK flag and
 * line and error counts. Looking up one file by id first seeds the table with six default entries
 * when the table does not exist, while the list readers return an empty list in that case. Saving
 * first makes sure the table exists and then inserts one row per entry. Other methods reset the OK
 * flag, cancel a file, drop the table or report whether every file imported successfully. Public
 * failures are rethrown wrapped in a QuateviaException tagged with the method name.
 */
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.ISERVICE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Holds no fields, so new instances can be created freely, as EnregistrerFichierImporter and
    /// FichierSortieSrv do.
    /// </summary>
    public class FichierImportSrv : IFichierImportSrv
    {
        /// <summary>
        /// Default set used to seed the table when it is missing; it delegates to the EHPAD list of
        /// six entries.
        /// </summary>
        public List<FichierImport> ListeFichierImportInitial()
        {
            return ListeFichierImportEHPAD();
        }

        private List<FichierImport> ListeFichierImportEHPAD()
        {
            try
            {
                // Ids run from 0 to 5 and each entry passes true as its last argument; once the
                // table is seeded, RecupererFichierImportParId can find rows for these ids.
                return new List<FichierImport>()
                {
                    new FichierImport(0,"EtablissementRAMSECE.xml","EtablissementRAMSECE.dbf",Constante.ETABLISSEMENT,true)
                    ,new FichierImport(1,"FinessRAMSECE.xml","FinessRAMSECE.dbf",Constante.FINESS,true)
                    ,new FichierImport(2,"ActiviteRAMSECE.xml","ActiviteRAMSECE.dbf",Constante.ACTIVITE,true)
                    ,new FichierImport(3,"ChapitreRAMSECE.xml","ChapitreRAMSECE.dbf",Constante.CHAPITRE,true)
                    ,new FichierImport(4,"CategorieRAMSECE.xml","CategorieRAMSECE.dbf",Constante.CATEGORIE,true)
                    ,new FichierImport(5,"FormuleRAMSECE.xml","FormuleRAMSECE.dbf",Constante.FORMULE,true)
                };
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.ListeFichierImportEHPAD");
            }
        }

        /// <summary>
        /// Returns the MD5 digest of the text as 32 lowercase hexadecimal characters; a null input
        /// makes GetBytes throw, and that error is rethrown wrapped.
        /// </summary>
        public string CalculerCleMD5(string chaineACrypter)
        {
            string resultat = "";

            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] hash;
                // ASCII encoding turns every non-ASCII character into '?', so two strings that
                // differ only in such characters give the same hash.
                using (MD5 md5 = MD5.Create()) hash = md5.ComputeHash(Encoding.ASCII.GetBytes(chaineACrypter));
                for (int i = 0; i < hash.Length; i++)
                {
                    // x2 writes each byte as two lowercase hex digits with a leading zero, e.g.
                    // byte 10 becomes 0a, which keeps the string at 32 characters.
                    sb.Append(hash[i].ToString("x2"));
                }
                resultat = sb.ToString();
                resultat = resultat.ToLower();
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.CalculerCleMD5");
            }

            return resultat;
        }

        /// <summary>
        /// Returns every stored row, or an empty list when the table is absent; unlike
        /// RecupererFichierImportParId, this method never seeds the defaults.
        /// </summary>
        public List<FichierImport> RecupererFichierImporter()
        {
            List<FichierImport> fichiers = new List<FichierImport>();
            try
            {
                if (VerifFichierImportExist())
                {
                    fichiers = TransformationEnListFichierImport(Etat.BaseEtab.Selection(Requete.SELECT_FICHIER));
                }
                return fichiers;
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.RecupererFichierImporter");
            }

        }

        /// <summary>
        /// If the table is missing, it is seeded with ListeFichierImportInitial before the lookup,
        /// so ids 0 to 5 can then be found.
        /// </summary>
        public FichierImport RecupererFichierImportParId(int id)
        {
            // Fallback returned when no row has this id: a bare object built from the id and an
            // empty string only.
            FichierImport result = new FichierImport(id, "");

            try
            {
                if (!VerifFichierImportExist())
                {
                    EnregistrerFichierImporter(this.ListeFichierImportInitial());
                }

                List<FichierImport> fichiers = TransformationEnListFichierImport(Etat.BaseEtab.Selection(string.Format(Requete.SELECT_FICHIER_PAR_ID, id)));
                if (fichiers != null && fichiers.Count > 0)
                {
                    // Only the first matching row is used if the query returns several.
                    result = fichiers[0];
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.RecupererFichierImportParId");
            }
            return result;
        }

        /// <summary>
        /// Reads the current entry, seeding the table if needed or getting a bare object for an
        /// unknown id, then overwrites its path, OK flag and counts and saves it through the list
        /// overload; type, title and import flag keep the values that were read.
        /// </summary>
        public void EnregistrerFichierImporter(int idFichier, string cheminFichier, bool importOk, int nbLignes, int nbErrB, int nbErrNB)
        {
            try
            {
                FichierImport fic = RecupererFichierImportParId(idFichier);
                fic.CheminFichier = cheminFichier;
                fic.ImportOK = importOk;
                fic.NbLignes = nbLignes;
                fic.NbErreurB = nbErrB;
                fic.NbErreurNB = nbErrNB;
                List<FichierImport> liste = new List<FichierImport>();
                liste.Add(fic);
                FichierImportSrv srv = new FichierImportSrv();
                srv.EnregistrerFichierImporter(liste);
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.EnregistrerFichierImporter");
            }
        }

        /// <summary>
        /// Wraps a single entry in a list; errors are wrapped by the list overload.
        /// </summary>
        public void EnregistrerFichierImporter(FichierImport ficAEnregistrer)
        {
            List<FichierImport> fichiersAEnregistrer = new List<FichierImport>();
            fichiersAEnregistrer.Add(ficAEnregistrer);
            this.EnregistrerFichierImporter(fichiersAEnregistrer);
        }

        /// <summary>
        /// With an empty list, the method only makes sure the table exists.
        /// </summary>
        public void EnregistrerFichierImporter(List<FichierImport> listefichieraImporter)
        {
            try
            {
                // Must run before the inserts so that the table exists when they execute.
                CreationTableFichierImport();

                Format formatInsertion = new Format();
                foreach (FichierImport fic in listefichieraImporter)
                {
                    // One Format is reused for every entry, so its fields are cleared before each
                    // row; without this, each insert would also carry every earlier row's fields.
                    formatInsertion.ChampFormat.Clear();
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.ID, 0, 0, DbType.Int32, fic.Id, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.TYPEINFORMATION, 0, 150, DbType.String, fic.TypeInformation, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.TITREFICHIER, 0, 150, DbType.String, fic.TitreFichier, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.CHEMINFICHIER, 0, 200, DbType.String, fic.CheminFichier, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.A_IMPORTER, 0, 0, DbType.Boolean, fic.AImporter, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.IMPORTER_OK, 0, 0, DbType.Boolean, fic.ImportOK, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.NBLIGNES, 0, 0, DbType.Int32, fic.NbLignes, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.NBERREURB, 0, 0, DbType.Int32, fic.NbErreurB, null));
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.NBERREURNB, 0, 0, DbType.Int32, fic.NbErreurNB, null));
                    Etat.BaseEtab.Insertion(Requete.INSERTION_FICHIER, formatInsertion);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.EnregistrerFichierImporter");
            }
        }


        /// <summary>
        /// Returns the entries whose ImportOK is false, whatever their AImporter flag; the list is
        /// empty when the table does not exist.
        /// </summary>
        public List<FichierImport> RecupererListeFichier_AImporter()
        {
            List<FichierImport> result = new List<FichierImport>();
            try
            {
                foreach (FichierImport fic in RecupererFichierImporter())
                {
                    if (!fic.ImportOK)
                    {
                        result.Add(fic);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.RecupererListeFichier_AImporter");
            }
        }

        /// <summary>
        /// True when no entry is pending, which includes a missing table, since the reader then
        /// yields an empty list.
        /// </summary>
        public bool VerifImportToutOk()
        {
            try
            {
                if (RecupererListeFichier_AImporter().Count == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.VerifImportToutOk");
            }
        }

        /// <summary>
        /// Resets the OK flag through an update; nothing happens when the table is missing.
        /// </summary>
        public void BloquerFichiersEtapeFichier(EnumEtape EtapeValide)
        {
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    Format formatInsertion = new Format();
                    formatInsertion.ChampFormat.Add(new ChampFormat(Champs.IMPORTER_OK, 0, 0, DbType.Boolean, false, null));

                    string whereAcces = string.Empty;
                    string requete = "";
                    // For B_IMPORT_RESID only the row with Id 1 is reset; for any other step no
                    // WHERE clause is added, so the update applies to every row the base query
                    // targets.
                    if (EtapeValide == EnumEtape.B_IMPORT_RESID)
                    {
                        whereAcces = " WHERE Id=1";
                    }

                    requete = Requete.UPDATE_FICHIER_ETAPE + whereAcces;
                    // A false result from the update is turned into an exception.
                    if (!Etat.BaseEtab.ExecuterRequete(requete, formatInsertion))
                    {
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_FICHIER));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.EtapeSrv.BloquerFichiersEtapeFichier");
            }
        }

        /// <summary>
        /// Runs the cancel update for the given id; nothing happens when the table is missing, and
        /// the update's boolean result is not checked.
        /// </summary>
        public void AnnulerFichierImporte(int idFichier, EnumEtape etapEnCours)
        {
            Format formatAdd = new Format();
            EtapeSrv etapSrv = new EtapeSrv();
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    formatAdd.ChampFormat.Add(new ChampFormat(Champs.ID, 0, 0, DbType.Int32, idFichier, null));
                    Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_FICHIER_ANNULER_PARID, formatAdd);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.AnnulerFichierImporte");
            }
        }

        /// <summary>
        /// Maps each raw row to a FichierImport by position: 0 is the id, 1 the type, 2 the title,
        /// 3 goes to the constructor, 4 and 5 are the two flags and 6 to 8 the counts; these
        /// indexes must match the column order of the selection queries.
        /// </summary>
        private List<FichierImport> TransformationEnListFichierImport(List<List<object>> list)
        {
            List<FichierImport> listEtape = new List<FichierImport>();
            try
            {
                foreach (List<object> liste in list)
                {
                    FichierImport etape = new FichierImport(Convert.ToInt32(liste[0]), liste[3].ToString());
                        etape.TypeInformation = liste[1].ToString();
                        etape.TitreFichier = liste[2].ToString();
                        etape.AImporter = Convert.ToBoolean(liste[4]);
                        etape.ImportOK = Convert.ToBoolean(liste[5]);
                        etape.NbLignes = Convert.ToInt32(liste[6]);
                        etape.NbErreurB = Convert.ToInt32(liste[7]);
                        etape.NbErreurNB = Convert.ToInt32(liste[8]);
                        listEtape.Add(etape);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listEtape;
        }

        /// <summary>
        /// Creates the table only when it is absent, and raises an error if creation reports
        /// failure.
        /// </summary>
        private void CreationTableFichierImport()
        {
            try
            {
                if (!Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_FICHIER))
                    {
                        throw new Exception(string.Format(Message.ERREUR_CREATION_TABLE, Requete.TABLE_FICHIER));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Drops the whole table; the next RecupererFichierImportParId call then reseeds the
        /// defaults.
        /// </summary>
        public void SupprimerTousFichierImporter()
        {
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_FICHIER)))
                    {
                        throw new Exception(string.Format(Message.ERREUR_DROP_TABLE, Requete.TABLE_FICHIER));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.SupprimerTousFichierImporter");
            }
        }

        /// <summary>
        /// Whether this table exists decides if the readers return data and if a lookup by id seeds
        /// the defaults.
        /// </summary>
        public bool VerifFichierImportExist()
        {
            bool result = false;

            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierImportSrv.VerifFichierImportExist");
            }
            return result;
        }
    }
}
