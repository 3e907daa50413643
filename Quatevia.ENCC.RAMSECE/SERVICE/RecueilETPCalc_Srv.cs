/*
 * Validates and loads the import file with id 5. The file has a header line carrying a key, a date
 * and a version, followed by semicolon-separated data lines, each holding an activity type and
 * five numeric fields. ControleFichierRecueilETP drives a run: it records every error in a
 * dsControle and writes rows through EnregistrerListe only when the whole file passed. It keeps a
 * copy of an accepted file under the establishment's input folder, then lets
 * GererEtapeApresControles set the file step from this result and from the status of import files
 * 1 to 4. RecupererFichierRecueilETP and ObtenirListeETP map table rows back to ETPCalc, while
 * SupprimerEtpCalc and AnnuleFichierImportETP undo a load, all through the shared Etat.BaseEtab
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Data.Common;
using System.IO;
 


namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    public class RecueilETPCalc_Srv : ControlerSrv
    {

        /// <summary>
        /// Identifier of this import file; it tags the FichierImport of each control run and builds
        /// the control id prefix "CG5_".
        /// </summary>
        public const int ID_FIC = 5;

        Dictionary<String, decimal> _exportFichier5 = new Dictionary<string, decimal>();

        protected QuateviaList<Resident> _lstResident = new QuateviaList<Resident>();

        

        public string FichierRepIn
        {
            get
            {
                // Copy of the last accepted file; the import deletes it first and copies the new
                // file here only after a run with no error, so it exists only after a clean load.
                return Etat.EtabEnCours.RepFichierIn + "\\" + "FichierRecuielETP.in";
            }
        }

        public string NomFicSortie
        {
            get
            {
                // Path of the .tra output file, built in the establishment's export folder the
                // same way as FichierRepIn.
                return Etat.EtabEnCours.RepExportFicSortie + "\\" + "FichierRecuielETP.tra";
            }
        }

        public string NomFichierDetailErreurs
        {
            get
            {
                // Name of the error detail file; the import prefixes it with CheminFichiers to
                // check that it is not open, and passes it to EnregistrerDsControl to store the
                // errors.
                return Message.LIBELLE_ERREURS_FIC_RECUEILETP;
            }
        }

        protected Resident_Srv _residSrv = new Resident_Srv();

        protected VerRamsece_Srv _verRamseceSrv = new VerRamsece_Srv();

        /// <summary>
        /// Returns the dsControle holding every error found; its caller reads the outcome from it,
        /// since a rejected file raises no exception unless something unexpected fails.
        /// </summary>
        public dsControle ControleFichierRecueilETP(string nomfichier)
        {
            // Vérifier que le fichier de sortie n'est pas ouvert
            VerifierFichierOuvert(Etat.EtabEnCours.CheminFichiers + NomFichierDetailErreurs);

            // The input folder must exist before the File.Copy into it at the end of the run.
            if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
            {
                Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
            }
            //On écrase l'ancien fichier
            if (File.Exists(FichierRepIn))
            {
                // File.Copy at the end does not overwrite, so the old copy is removed first; a
                // rejected run therefore leaves no copy at all.
                File.Delete(FichierRepIn);
            }

            // Collects the errors of this run and is stored by EnregistrerDsControl in the finally
            // block, whatever the outcome.
            dsControle dsTotal = new dsControle();
            dsTotal.FichierEnControl = new FichierImport(ID_FIC, nomfichier);
            
            StreamReader sr = null;
            bool erreurLigne = false;
            bool erreurFichier = false;
            // Prefix of every control id of this file: "CG" + 5 + "_" gives "CG5_", and each error
            // appends a message text taken from l_ErrMess.
            string controleID = "CG" + ID_FIC + "_";
            int ligneNum = 0;
            // Column positions in a split data line: activity type at 0, then the five numeric
            // fields at 1 to 5.
            const int TypActiv = 0;
            const int ETP_IDE = 1;
            const int ETP_ASA_MP = 2;
            const int ETP_ASA_H = 3;
            const int NBTOT_MIN = 4;
            const int NBTOT_ETP = 5;
          
            // Maps short keys to message texts used in error ids; the same keys also serve as the
            // set of activity types accepted below.
            var l_ErrMess = new Dictionary<string, string>();
            l_ErrMess.Add("ENTETE", Message.ERREUR_LIGNE_ENTETE);
            l_ErrMess.Add("NB_CHAMP", Message.ERREUR_LIGNE_NB_CHAMP);
            l_ErrMess.Add("TYPE_ACTIV", Message.ERREUR_LIGNE_TYPE_ACTIV);
            l_ErrMess.Add("IDE", Message.ERREUR_LIGNE_IDE);
            l_ErrMess.Add("ASA_MP", Message.ERREUR_LIGNE_ASA_MP);
            l_ErrMess.Add("ASA_H", Message.ERREUR_LIGNE_ASA_H);
            l_ErrMess.Add("NBTOT_MIN", Message.ERREUR_LIGNE_NBTOT_MIN);
            l_ErrMess.Add("NBTOT_ETP", Message.ERREUR_LIGNE_NBTOT_ETP);

            // Valid rows are buffered and written only after the last line has been read, so a
            // failing file never produces a partial insert.
            List<ETPCalc> lstETP = new List<ETPCalc>();
            
            try
            {
                sr = new StreamReader(nomfichier);
                string ligne = null;

                // Drops and recreates the table before reading, so the previous data are gone even
                // if this file is then rejected.
                CreationTable();


                erreurFichier = false;
                while ((ligne = sr.ReadLine()) != null)
                {
                    ETPCalc ETP = new ETPCalc();
                    erreurLigne = false;
                    // Counted before the blank-line test, so blank lines still advance the number
                    // and reported line numbers match the physical lines of the file.
                    ligneNum++;
                    ligne = ligne.Trim();
                    
                    // Eviter les lignes vide
                    if (!String.IsNullOrEmpty(ligne))
                    {
                        // Controle sur la premiere ligne, quelque soit le type de ligne
                        if (ligneNum == 1)
                        {
                            string[] tabChamps = ligne.Split(';');
                            Utils.TransformationParametre(ref tabChamps, ref ligne);
                            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
                            // The header needs at least three fields, and its first field must
                            // equal, ignoring case, the key CalculerCleMD5 computes from "RECUSE"
                            // plus the second field; otherwise one header error is recorded and
                            // reading stops at once.
                            if (tabChamps.Length < 3 || comparer.Compare(tabChamps[0], new FichierImportSrv().CalculerCleMD5("RECUSE" + tabChamps[1])) != 0)
                            {
                                AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ENTETE"], Message.LIBELLE_CLE_CONTROLE_INVALIDE, ligne, true, ligneNum);
                                erreurFichier = true;
                                break;
                            }
                            //Stockage des informations de la version (Date, version)
                            VerRamsece verRamsece = _verRamseceSrv.ChargerVerRamsece();
                            // Field 2 is saved as the file version and field 1 as its date right
                            // away, before any data line is checked.
                            verRamsece.VerFicEtpCal = tabChamps[2].Trim();
                            verRamsece.DateFicEtpCal = tabChamps[1].Trim();
                            _verRamseceSrv.EnregistrerVerRamsece(verRamsece);
                        }
                        else
                        {
                            //Controle des lignes du fichier en fonction du header
                            if (!controledelimiteur(ligne))
                            {
                                // Both structure checks run on every data line and each may add
                                // its own error; the field checks below run only if neither
                                // failed, because they index columns up to 5.
                                AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ENTETE"], Controle.LIB_CG001, ligne, true, ligneNum);//Erreur de structure
                                erreurLigne = true;
                            }

                            // Forcément supérieur à 6
                            if (!controleNombreChamp(ligne,6))
                            {
                                AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["NB_CHAMP"], Controle.LIB_CG002, ligne, true, ligneNum);
                                erreurLigne = true;
                            }

                            if (!erreurLigne && ligneNum > 1)
                            {
                                // The line is split again here because the header branch's split
                                // is out of scope; TransformationParametre is applied the same way
                                // as for the header.
                                string[] tabChamps = ligne.Split(';');
                                Utils.TransformationParametre(ref tabChamps, ref ligne);
                                
                                // TYPE_ACTIV (on utilise un dictionnaire au lieu d'un ctrlNomenclature)
                                if (!l_ErrMess.ContainsKey(tabChamps[TypActiv]))
                                {
                                    // The type must match one of the eight keys of l_ErrMess
                                    // exactly, with the default case-sensitive comparer, so "IDE"
                                    // passes and "ide" fails; an unknown type is reported but the
                                    // numeric fields are still checked so every error of the line
                                    // is listed.
                                    AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["TYPE_ACTIV"], Message.LIBELLE_ERREUR_TYPEACTIV, ligne, true, ligneNum);
                                    erreurLigne = true;
                                }
                                else
                                {
                                    ETP.TypeActivite = tabChamps[TypActiv];
                                }

                                // IDE
                                ETP.Ide = String.Empty;
                                // Each numeric field follows the same rule: an empty field stays
                                // String.Empty and is accepted; otherwise it must pass
                                // controlDecimal and convert to at least zero, so "-0.5" gets the
                                // field's negative-value error. The original text, not the
                                // decimal, is stored.
                                if (controlChampNonNull(tabChamps[ETP_IDE]))
                                {
                                    if (!controlDecimal(tabChamps[ETP_IDE]))
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["IDE"], Controle.LIB_CG004, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else if (System.Convert.ToDecimal(tabChamps[ETP_IDE]) < 0)
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["IDE"], Message.LIBELLE_ERREUR_IDE, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else
                                    {
                                        ETP.Ide = Convert.ToString(tabChamps[ETP_IDE]);
                                    }
                                }

                                // ASA_MP
                                ETP.Asamp = String.Empty;
                                // Same rule as IDE, applied to the ASA_MP column, with its own
                                // negative-value message.
                                if (controlChampNonNull(tabChamps[ETP_ASA_MP]))
                                {
                                    if (!controlDecimal(tabChamps[ETP_ASA_MP]))
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ASA_MP"], Controle.LIB_CG004, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else if (System.Convert.ToDecimal(tabChamps[ETP_ASA_MP]) < 0)
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ASA_MP"], Message.LIBELLE_ERREUR_ASA_MP, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else
                                    {
                                        ETP.Asamp = Convert.ToString(tabChamps[ETP_ASA_MP]);
                                    }
                                }

                                // ASA_H
                                ETP.Ash = String.Empty;
                                // Same rule as IDE, applied to the ASA_H column.
                                if (controlChampNonNull(tabChamps[ETP_ASA_H]))
                                {
                                    if (!controlDecimal(tabChamps[ETP_ASA_H]))
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ASA_H"], Controle.LIB_CG004, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else if (System.Convert.ToDecimal(tabChamps[ETP_ASA_H]) < 0)
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["ASA_H"], Message.LIBELLE_ERREUR_ASA_H, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else
                                    {
                                        ETP.Ash = Convert.ToString(tabChamps[ETP_ASA_H]);
                                    }
                                }

                                // NbTotMin
                                ETP.NbTotMin = String.Empty;
                                // Same rule as IDE, applied to the NBTOT_MIN column.
                                if (controlChampNonNull(tabChamps[NBTOT_MIN]))
                                {
                                    if (!controlDecimal(tabChamps[NBTOT_MIN]))
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["NBTOT_MIN"], Controle.LIB_CG004, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else if(System.Convert.ToDecimal(tabChamps[NBTOT_MIN]) < 0)
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["NBTOT_MIN"], Message.LIBELLE_ERREUR_NBTOT_MIN, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else
                                    {
                                        ETP.NbTotMin = Convert.ToString(tabChamps[NBTOT_MIN]);
                                    }
                                }

                                // NbTotEtp
                                ETP.NbTotEtp = String.Empty;
                                // Same rule as IDE, applied to the NBTOT_ETP column;
                                // Convert.ToInt16(NBTOT_ETP) below is simply column 5.
                                if (controlChampNonNull(tabChamps[NBTOT_ETP]))
                                {
                                    if (!controlDecimal(tabChamps[Convert.ToInt16(NBTOT_ETP)]))
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["NBTOT_ETP"], Controle.LIB_CG004, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else if(System.Convert.ToDecimal(tabChamps[Convert.ToInt16(NBTOT_ETP)]) < 0)
                                    {
                                        AjouterErreurDsControl(ref dsTotal, controleID + l_ErrMess["NBTOT_ETP"], Message.LIBELLE_ERREUR_NBTOT_ETP, ligne, true, ligneNum);
                                        erreurLigne = true;
                                    }
                                    else
                                    {
                                        ETP.NbTotEtp = tabChamps[NBTOT_ETP];
                                    }
                                }

                                // A row is kept only if none of its checks failed, including an
                                // unknown activity type.
                                if(!erreurLigne && ligneNum > 1)
                                {
                                    lstETP.Add(ETP);
                                }
                            } // End if (!erreurLigne)
                            // One bad line marks the whole file as failed, but reading goes on so
                            // that the errors of every line are collected.
                            erreurFichier |= erreurLigne;
                        }
                    }
                } // fin du while


                // Rows are inserted only for a fully valid file; after an error the table stays as
                // the earlier CreationTable call left it, empty.
                if (!erreurFichier)
                {
                    EnregistrerListe(lstETP);
                    
                }
            }
             catch (AnnulationImportException)
            {
                // A cancelled import counts as a failure and is not rethrown; the finally block
                // still stores the errors and updates the steps.
                erreurFichier = true;
            }
            catch (Exception excModeControle)
            {
                // Set before rethrowing so that the finally block skips the copy and reports the
                // step as not valid.
                erreurFichier = true;
                throw new QuateviaException(excModeControle, Message.ERREUR_CONTROLE_FICHIER);
            }
            finally
            {
                if (sr != null)
                {
                    // Closed in every case, including the break on a bad header and an exception
                    // thrown mid-file.
                    sr.Close();
                }

                if (!erreurFichier)
                {
                    // Only an accepted file is copied; the delete at the start lets this
                    // non-overwriting copy succeed.
                    File.Copy(nomfichier, FichierRepIn);
                }

                // Stocker le fichier d'erreur associé
                EnregistrerDsControl(dsTotal, erreurFichier, ligneNum, NomFichierDetailErreurs);

                // Gérer les étape en fonction du résultat de ce contrôle
                GererEtapeApresControles(!erreurFichier);
            }
            return dsTotal;
            
        }

        /// <summary>
        /// Validates the D_FICHIER step only when this file passed and import files 1 to 4 all
        /// report ImportOK; because &amp;&amp; short-circuits, a failed file skips those lookups.
        /// Otherwise D_FICHIER is updated with the flags true, false and Z_TRANSMISSION with false,
        /// false.
        /// </summary>
        private void GererEtapeApresControles(bool EtapeValide)
        {
            try
            {
                EtapeSrv etapeSrv = new EtapeSrv();
                if (EtapeValide
                        && new FichierImportSrv().RecupererFichierImportParId(1).ImportOK
                        && EtapeValide
                        && new FichierImportSrv().RecupererFichierImportParId(2).ImportOK
                        && EtapeValide
                        && new FichierImportSrv().RecupererFichierImportParId(3).ImportOK
                        && EtapeValide
                        && new FichierImportSrv().RecupererFichierImportParId(4).ImportOK)
                {
                    etapeSrv.ValiderEtape(EnumEtape.D_FICHIER);
                }
                else
                {
                    etapeSrv.MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                    etapeSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false, false));
                }

                // The menu is redrawn in both branches so it shows the new step states.
                TreeViewMenu.GetInstance().GererAffichageMenu();
            }
            catch (Exception ex)
            {
                // Any failure, including one from the step updates, is wrapped with a trace naming
                // this method.
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("GererEtapeApresControles"));
            }
        }

        /// <summary>
        /// Méthode de validation des informations
        /// Sauvegarde en base si le fichier
        /// est vérifié
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public void EnregistrerListe(List<ETPCalc> lst)
        {
            // Recreates the table, so each call replaces any earlier rows; during an import this
            // is the second drop and create, after the one done before reading.
            try
            {
                CreationTable();

                List<Format> LstFormat = new List<Format>();
                foreach (ETPCalc ETP in lst)
                {
                    // Each row becomes a Format of six string parameters in column order 1 to 6;
                    // fields left empty by the checks are sent as empty strings.
                    Format format = new Format();
                    format.ChampFormat.Add(new ChampFormat("TYPE_ACTIV", 1, 0, DbType.String, ETP.TypeActivite));
                    format.ChampFormat.Add(new ChampFormat("ETP_IDE", 2, 0, DbType.String, ETP.Ide));
                    format.ChampFormat.Add(new ChampFormat("ETP_ASA_MP", 3, 0, DbType.String, ETP.Asamp));
                    format.ChampFormat.Add(new ChampFormat("ETP_ASA_H", 4, 0, DbType.String, ETP.Ash));
                    format.ChampFormat.Add(new ChampFormat("NBTOT_MIN", 5, 0, DbType.String, ETP.NbTotMin));
                    format.ChampFormat.Add(new ChampFormat("NBTOT_ETP", 6, 0, DbType.String, ETP.NbTotEtp));
                    LstFormat.Add(format);
                }

                // A false result from Insertion becomes an exception, which the catch wraps with a
                // trace.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_ETP_CALC, LstFormat))
                {
                    throw new Exception(String.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ETP_CALC));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("EnregistrerDsETPCalc"));
            }
        }
        
        /// <summary>
        /// Récupération du fichier recueil aux ETP
        /// </summary>
        /// <param></param>
        /// <returns>Liste des ETP</returns>
        public List<ETPCalc> RecupererFichierRecueilETP()
        {
            try
            {
                // Returns an empty list when the table does not exist, for instance before any
                // file was loaded; otherwise every selected row is mapped.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_CALC))
                {
                    return TransformationEnListObjet((List<List<object>>)Etat.BaseEtab.Selection(Requete.SELECT_ETP_CALC));
                }
                else
                {
                    return new List<ETPCalc>();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("RecupererFichierRecueilETP"));
            }
        }

        /// <summary>
        /// Méthode de transformation d'une liste d'objet provenant de bdd
        /// en une liste de ETPCalc
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        private List<ETPCalc> TransformationEnListObjet(List<List<object>> list)
        {
            // Expects each row as id, type and the five fields in that order; Convert.ToString
            // turns null or DBNull into an empty string, while a non-numeric id or a row with
            // fewer than seven values throws and is wrapped.
            List<ETPCalc> lstETPC = new List<ETPCalc>();
            try
            {
                foreach (List<object> e in list)
                {
                    ETPCalc ETPC = new ETPCalc();
                    ETPC.Id = Convert.ToInt32(e[0]);
                    ETPC.TypeActivite = Convert.ToString(e[1]);
                    ETPC.Ide = Convert.ToString(e[2]);
                    ETPC.Asamp = Convert.ToString(e[3]);
                    ETPC.Ash = Convert.ToString(e[4]);
                    ETPC.NbTotMin = Convert.ToString(e[5]);
                    ETPC.NbTotEtp = Convert.ToString(e[6]);
                    lstETPC.Add(ETPC);

                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("TransformationListObjet"));
            }
            return lstETPC;
        }
        
        /// <summary>
        /// Méthode de création des tables
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        private void CreationTable()
        {
            // Drops the table if present and creates it anew; either call returning false throws,
            // so a caller never goes on to insert into a missing table.
            if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_CALC))
            {
                if (!Etat.BaseEtab.DropTable(String.Format(Requete.DROP_TABLE, Requete.TABLE_ETP_CALC)))
                {
                    throw new Exception(Message.ERREUR_SUPPRESSION_TABLE + Requete.TABLE_ETP_CALC);
                }
            }
            if(!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_ETP_CALC))
            {
                throw new Exception(Message.ERREUR_CREATION_TABLE + Requete.TABLE_ETP_CALC);
            }
        }

        /// <summary>
        /// Méthode pour obtenir la liste des étp calc
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public List<ETPCalc> ObtenirListeETP()
        {
            try
            {
                // Same behaviour as RecupererFichierRecueilETP: an empty list when the table is
                // missing, otherwise all rows mapped to ETPCalc.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_CALC))
                {
                    return TransformationEnListObjet((List<List<object>>)Etat.BaseEtab.Selection(Requete.SELECT_ETP_CALC));
                }
                else
                {
                    return new List<ETPCalc>();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("ObtenirListeResident"));
            }
        }

        public void SupprimerEtpCalc()
        {
            try
            {
                // Deletes the rows only when the table exists, so it does nothing before the first
                // load; a false result from the delete throws and is wrapped.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_CALC))
                {
                    if (!Etat.BaseEtab.ExecuterRequete(String.Format(Requete.DELETE_ETP_CALC)))
                    {
                        throw new Exception(Message.ERREUR_SUPPRESSION_TABLE + Requete.TABLE_ETP_CALC);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("SupprimerResident"));
            }
        }

        /// <summary>Méthode pour annuler le chargement d'un fichier</summary>
        /// <param name="idFichier">Id du fichier à annuler</param>
        internal void AnnuleFichierImportETP(int idFichier)
        {
            // Paramètres pour les requetes
            Format param = new Format();
            // Sets the status of the given file to cancelled in the file table, with ficid bound
            // to idFichier, then clears the loaded ETP rows.
            EtapeSrv etapeSrv = new EtapeSrv();
            
            try
            {
                // Mettre à jour le statut
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    param.ChampFormat.Add(new ChampFormat("ficid", 0, 0, DbType.Int32, idFichier));
                    Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_FICHIER_ANNULER_PARID, param);
                }

                // Supprimer les données chargées
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_CALC))
                {
                    // SupprimerEtpCalc checks for the table again itself; this outer check only
                    // skips the call when there is nothing to delete.
                    SupprimerEtpCalc();
                }                
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Trace.GetInstance().GenererTrace("AnnuleFichierImportEtp"));
            }
        }
        
    }
}
