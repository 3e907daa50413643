/*
 * Checks a semicolon-separated real ETP file line by line, stores its rows in the establishment
 * database, and exposes them for reading and deletion. ControleFichierRecueilETP validates a
 * signed header and five-column data lines, and collects every problem in a dsControle. Only when
 * no line fails does it bulk-insert the rows through EnregistrerListe and keep a copy of the file
 * in the input directory. Whatever the outcome, the error report is written, and
 * GererEtapeApresControles updates the file step from this result and the state of four other
 * imports. CreationTable drops and recreates the table, so each control run starts from an empty
 * table; the read methods return an empty list when the table is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Data;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RamseceBase.IHM;


namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Classe pour recueil ETP reel controle import recevoir ext
    /// </summary>

    public class RecueilETPReel_Srv :ControlerSrv
    {
        #region "Attribut(s)"

        /// <summary>
        /// Identifier of this import kind: the same enum value the control method uses to build its
        /// FichierImport and its error prefix.
        /// </summary>
        public const int ID_FIC = (int)EnumFichierImport.RecueilETPReel;
        protected QuateviaList<Resident> _lstResident;
        protected Resident_Srv _residSrv;
        /// <summary>
        /// Loads and saves the version record; a valid header line writes the file's date and
        /// version into it.
        /// </summary>
        protected VerRamsece_Srv _verRamseceSrv;
        private Dictionary<string, decimal> _exportFichier4;
        #endregion
        #region "Propriétés"
        /// <summary>
        /// Location of the accepted copy of the imported file. It is deleted at the start of each
        /// control and copied back only when the whole file passes.
        /// </summary>
        public string FichierRepIn
        {
            get
            {
                return Etat.EtabEnCours.RepFichierIn + PRM.FICHIER_IN_06_ETP_REEL;
            }
        }

        /// <summary>
        /// Export output path, built from the current establishment's export directory and a fixed
        /// file name.
        /// </summary>
        public string NomFicSortie
        {
            get
            {
                return Etat.EtabEnCours.RepExportFicSortie + PRM.EXPORT_ETP_REEL;
            }
        }

        /// <summary>
        /// Bare file name. Callers prefix it with the establishment's file path, as the open-file
        /// check at the start of the control does.
        /// </summary>
        public string NomFichierDetailErreurs
        {
            get
            {
                return PRM.DETAIL_ERR_CONT_07_ETP_REEL;
            }
        }
        #endregion
        #region "Methode(s)"

        /// <summary>
        /// Contrôle du fichier ETP Réel </summary> 
        /// <param name="nomfichier"></param>
        /// <returns></returns>
        public dsControle ControleFichierRecueilETP(string nomfichier)
        {
            // Vérifier si le ficher des erreurs n'est pas ouvert
            VerifierFichierOuvert(Etat.EtabEnCours.CheminFichiers + NomFichierDetailErreurs);

            // The input directory must exist before the accepted file can be copied into it in the
            // finally block.
            if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
            {
                Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
            }
            // Removing the previous copy first means a failed run leaves no accepted file behind.
            // It also lets the later File.Copy, which is called without overwrite, succeed.
            if (File.Exists(FichierRepIn))
            {
                File.Delete(FichierRepIn);
            }

            // objet dsControle contenant les infos sur les erreurs trouvees
            dsControle _dsControle = new dsControle();
            // Records which import kind and which source file the collected errors belong to.
            _dsControle.FichierEnControl = new FichierImport((int)EnumFichierImport.RecueilETPReel, nomfichier);

            StreamReader srFichierEntree = null;
            bool erreurTrouve = false;
            // importEncours works as a sticky failure flag for the whole file. Once set it stays
            // true, which blocks saving, the file copy and step validation in the finally block.
            bool importEncours = false;            

            // Prefix for most error labels, formed from PRM.LIGNE, the enum's integer value and a
            // trailing colon.
            string nomfic = PRM.LIGNE + (int)EnumFichierImport.RecueilETPReel + " :";

            int numeroLigne = 0;

            // Positions of the five fields expected on every data line, in file order.
            int COL_CATEGORIE = 0;
            int COL_NBR_SALARIE = 1;
            int COL_NBR_EXTERNE = 2;
            int COL_SOUS_TRAIT = 3;
            int COL_TOTAL = 4;


            // Accepted category labels. Only the keys are checked below, and the line keeps the
            // category text exactly as read from the file.
            Dictionary<string, string> dicoCategorie = new Dictionary<string, string>();
            dicoCategorie.Add(PRM.AUTRES_PERSONNELS_MEDICAUX, ETPCategPersonnel.AUTRES_PERSONNELS_MEDICAUX);
            dicoCategorie.Add(PRM.PERSONNELS_ENCADREMENT, ETPCategPersonnel.PERSONNELS_ENCADREMENT);
            dicoCategorie.Add(PRM.PERSONNELS_NON_MEDICALES, ETPCategPersonnel.PERSONNELS_NON_MEDICALES);
            dicoCategorie.Add(PRM.PHARMACIE, ETPCategPersonnel.PHARMACIE);

            List<ETPReel> listEtpReel = new List<ETPReel>();

            try
            {
                //ouverture fichier ETP réel
                srFichierEntree = new StreamReader(nomfichier);
                string ligne = null;

                // Suppression des précédentes données insérées
                CreationTable();

                importEncours = false;

                // importEncours est différent de erreurTrouve

                while ((ligne = srFichierEntree.ReadLine()) != null)
                {
                    ETPReel objLigne = new ETPReel();

                    erreurTrouve = false;
                    // The counter grows before the blank-line test. Blank lines are therefore
                    // skipped but still counted, and reported line numbers match the physical
                    // file.
                    numeroLigne++;
                    ligne = ligne.Trim();

                    if (!string.IsNullOrEmpty(ligne))
                    {
                        // The first physical line is the header. It needs at least three fields,
                        // and field 0 must match, ignoring case, the MD5 computed from the stored
                        // key followed by field 1.
                        if (numeroLigne == 1)
                        {
                            // ligne entete : controle md5 et pretraitements
                            string[] motstrouves = ligne.Split(';');
                            // Both arguments are passed by reference, so the fields tested next
                            // and the line text used in error messages are the transformed ones.
                            Utils.TransformationParametre(ref motstrouves, ref ligne);

                            StringComparer _comparateur = StringComparer.OrdinalIgnoreCase;

                            if ((motstrouves.Length < 3) || (_comparateur.Compare(motstrouves[0], new FichierImportSrv().CalculerCleMD5(Etat._CleMD5_EtpReele + motstrouves[1])) != 0))
                            {
                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.TITRE_FICHIER, Controle.LIB_CG037, ligne, true, numeroLigne);
                                importEncours = true;
                                // A bad header stops reading at once: no data line is checked, and
                                // nothing is saved or copied.
                                break;
                            }
                            else
                            {
                                // On a valid header, field 1 is saved as the file date and field 2
                                // as its version, both trimmed.
                                VerRamsece _verRamsece = _verRamseceSrv.ChargerVerRamsece();
                                _verRamsece.VerFicEtpReel = motstrouves[2].Trim();
                                _verRamsece.DateFicEtpReel = motstrouves[1].Trim();
                                _verRamseceSrv.EnregistrerVerRamsece(_verRamsece);
                            }
                        }
                        else
                        {
                            //Controle le délimiteur
                            if (!controledelimiteur(ligne))
                            {
                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.LIB_CG001, Controle.LIB_CG001, ligne, true, numeroLigne);
                                erreurTrouve = true;
                            }
                            //Controle du nombre de champs
                            else if (!controleNombreChamp(ligne, 5))
                            {
                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.LIB_CG002, Controle.LIB_CG002, ligne, true, numeroLigne);
                                erreurTrouve = true;
                            }

                            if (!erreurTrouve)
                            {
                                if (numeroLigne > 1)
                                {
                                    string[] motstrouves = ligne.Split(';');
                                    Utils.TransformationParametre(ref motstrouves, ref ligne);

                                    //catégorie personnel
                                    if (!dicoCategorie.ContainsKey(motstrouves[COL_CATEGORIE]))
                                    {
                                        AjouterErreurDsControl(ref _dsControle, nomfic + PRM.CATEGORIE_TYPE_PERSONNEL_OBLIGATOIRE, Controle.LIB_CG008, ligne, true, numeroLigne);
                                        erreurTrouve = true;
                                    }
                                    else
                                    {
                                        objLigne.TypePersonnel = motstrouves[COL_CATEGORIE];
                                    }

                                    // Each numeric field is optional: an empty field stays
                                    // string.Empty, otherwise it must parse as a decimal and be
                                    // zero or more. For example, "0" is kept as "0", while "-2" in
                                    // the salaried column raises LIB_CG102.
                                    objLigne.NbSalarie = string.Empty;
                                    // le nombre saisi doit être un décimal positif
                                    if (controlChampNonNull(motstrouves[COL_NBR_SALARIE]))
                                    {
                                        if (!controlDecimal(motstrouves[COL_NBR_SALARIE]))
                                        {
                                            AjouterErreurDsControl(ref _dsControle, PRM.NOMBRE_DE, Controle.LIB_CG004, ligne, true, numeroLigne);
                                            erreurTrouve = true;
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(motstrouves[COL_NBR_SALARIE]) < 0)
                                            {
                                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.NOMBRE_DE_SALARIE, Controle.LIB_CG102, ligne, true, numeroLigne);
                                                erreurTrouve = true;
                                            }
                                            else
                                            {
                                                // The stored value is the file's text, not the
                                                // parsed decimal, since the table columns are
                                                // written as strings.
                                                objLigne.NbSalarie = Convert.ToString(motstrouves[COL_NBR_SALARIE]);
                                            }
                                        }
                                    }

                                    objLigne.NbExterne = string.Empty;
                                    // le nombre saisi doit être un décimal positif
                                    if (controlChampNonNull(motstrouves[COL_NBR_EXTERNE]))
                                    {
                                        if (!controlDecimal(motstrouves[COL_NBR_EXTERNE]))
                                        {
                                            AjouterErreurDsControl(ref _dsControle, PRM.NOMBRE_DE, Controle.LIB_CG004, ligne, true, numeroLigne);
                                            erreurTrouve = true;
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(motstrouves[COL_NBR_EXTERNE]) < 0)
                                            {
                                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.NOMBRE_DE_EXTN, Controle.LIB_CG103, ligne, true, numeroLigne);
                                                erreurTrouve = true;
                                            }
                                            else
                                            {
                                                objLigne.NbExterne = Convert.ToString(motstrouves[COL_NBR_EXTERNE]);
                                            }
                                        }
                                    }

                                    objLigne.NbSousTrait = string.Empty;
                                    // le nombre saisi doit être un décimal positif
                                    if (controlChampNonNull(motstrouves[COL_SOUS_TRAIT]))
                                    {
                                        if (!controlDecimal(motstrouves[COL_SOUS_TRAIT]))
                                        {
                                            AjouterErreurDsControl(ref _dsControle, PRM.NOMBRE_DE, Controle.LIB_CG004, ligne, true, numeroLigne);
                                            erreurTrouve = true;
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(motstrouves[COL_SOUS_TRAIT]) < 0)
                                            {
                                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.NOMBRE_DE_SOUS_TRAIT, Controle.LIB_CG104, ligne, true, numeroLigne);
                                                erreurTrouve = true;
                                            }
                                            else
                                            {
                                                objLigne.NbSousTrait = Convert.ToString(motstrouves[COL_SOUS_TRAIT]);
                                            }
                                        }
                                    }

                                    objLigne.NbTot = string.Empty;
                                    // le nombre saisi doit être un décimal positif
                                    if (controlChampNonNull(motstrouves[COL_TOTAL]))
                                    {
                                        if (!controlDecimal(motstrouves[COL_TOTAL]))
                                        {
                                            AjouterErreurDsControl(ref _dsControle, PRM.NOMBRE_DE, Controle.LIB_CG004, ligne, true, numeroLigne);
                                            erreurTrouve = true;
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(motstrouves[COL_TOTAL]) < 0)
                                            {
                                                AjouterErreurDsControl(ref _dsControle, nomfic + PRM.NOMBRE_DE_TOTAL, Controle.LIB_CG105, ligne, true, numeroLigne);
                                                erreurTrouve = true;
                                            }
                                            else
                                            {
                                                objLigne.NbTot= Convert.ToString(motstrouves[COL_TOTAL]);
                                            }
                                        }
                                    }                                  
                                    
                                    // Only fully valid lines are buffered here; they are written
                                    // together after the loop.
                                    if (!erreurTrouve && numeroLigne > 1)
                                    {
                                        listEtpReel.Add(objLigne);
                                    }

                                }


                            }

                            // One failing line marks the whole file as failed, but reading goes on
                            // so that every line's errors are collected.
                            importEncours = importEncours || erreurTrouve;
                        }
                    }
                }

                // All-or-nothing: the buffered rows are inserted only when neither the header nor
                // any data line failed.
                if(!importEncours)
                    EnregistrerListe(listEtpReel);

            }
            catch (AnnulationImportException )
            {
                // A cancellation is swallowed. The import counts as failed, and the method still
                // returns the collected errors.
                importEncours = true;
            }
            catch (Exception ex)
            {
                importEncours = true;
                // Other errors are wrapped and rethrown, but the finally block still closes the
                // file, writes the report and updates the step.
                throw new QuateviaException(ex, "1250 : RecueilETPReel_Srv.ControleRecueilETPReel \r\n");
            }
            finally
            {
                if (srFichierEntree != null)
                {
                    srFichierEntree.Close();
                }
                if (!importEncours)
                {
                    File.Copy(nomfichier, FichierRepIn);
                }
                //Ecrire fichier erreur 
                EnregistrerDsControl(_dsControle, importEncours, numeroLigne, NomFichierDetailErreurs);

                GererEtapeApresControles(!importEncours);


            }
            return _dsControle;
        }


        /// <summary>
        /// Valider l'etape en fonction du resultat
        /// </summary>
        /// <param name="EtapeValide"></param>
        private void GererEtapeApresControles(bool EtapeValide)
        {
            try
            {
                EtapeSrv _etpSrv = new EtapeSrv();
                // The file step is validated only when this file passed and the category, UF
                // referential, residence and external ETP imports are all marked ImportOK.
                // Otherwise both the file step and the transmission step are rewritten with the
                // flags shown.
                if (EtapeValide && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.Categorie).ImportOK    // Catégorie
                    && EtapeValide && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.ReferentielDesUF).ImportOK     // Référentiel des UF
                    && EtapeValide && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.Residence).ImportOK           // Résidents
                    && EtapeValide && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.RecueilETPExterne).ImportOK)
                {
                    _etpSrv.ValiderEtape(EnumEtape.D_FICHIER);
                }
                else
                {
                    _etpSrv.MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                    _etpSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false, false));
                }

                // Refreshes the menu so its display follows the new step state.
                TreeViewMenu.GetInstance().GererAffichageMenu();
            }
            catch (Exception exc)
            {
                throw new QuateviaException(exc, "Fichier RecueilETPReelSrv.GererEtapeApresControles()");
            }
        }
        /// <summary>
        /// Enregistrement liste
        /// </summary>
        /// <param name="lst"></param>
        public void EnregistrerListe(List<ETPReel> lst)
        {
            try
            {
                // Recreates the table again, so calling this method replaces any existing rows
                // rather than appending to them.
                CreationTable();



                // bulkCopyInsert
                List<Format> _content = new List<Format>();
                // Each row becomes five string parameters at positions 1 to 5, in the same field
                // order as the file.
                foreach (ETPReel item in lst)
                {
                    Format _contentLine = new Format();
                    _contentLine.ChampFormat.Add(new ChampFormat(ETPReel.C_COL_CATEGORIE, 1, 0, DbType.String, item.TypePersonnel));
                    _contentLine.ChampFormat.Add(new ChampFormat(ETPReel.C_COL_NB_SALARIE, 2, 0, DbType.String, item.NbSalarie));
                    _contentLine.ChampFormat.Add(new ChampFormat(ETPReel.C_COL_NB_EXTERNE, 3, 0, DbType.String, item.NbExterne));
                    _contentLine.ChampFormat.Add(new ChampFormat(ETPReel.C_COL_SOUS_TRAIT, 4, 0, DbType.String, item.NbSousTrait));
                    _contentLine.ChampFormat.Add(new ChampFormat(ETPReel.C_COL_TOTAL, 5, 0, DbType.String, item.NbTot));
                    _content.Add(_contentLine);
                }

                // A false return from the bulk insert becomes an exception, which is then wrapped
                // below like any other error.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_ETP_REEL, _content))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_ETP_REEL));
                }

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "RecueilETPReel_Srv.EnregistrerListe");
            }



        }

        /// <summary>
        /// Affichage pour l'export
        /// </summary>
        /// <returns></returns>
        public List<ETPReel> RecupererFichierRecueilETP()
        {
            try
            {
                // A missing table yields an empty list instead of an error, for example before the
                // first import.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_REEL))
                {
                    return TransformationEnListObjet(Etat.BaseEtab.Selection(Requete.SELECT_ETP_REEL));

                }
                else
                {
                    return new List<ETPReel>();
                }

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "RecueilETPReel_Srv.RecupererFichierRecueilETP()");
            }
        }

        /// <summary>
        /// Transformation des données SELECT
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<ETPReel> TransformationEnListObjet(List<List<Object>> list)
        {
            List<ETPReel> returnlist = new List<ETPReel>();
            try
            {
                foreach (List<Object> item in list)
                {
                    ETPReel objCtrl = new ETPReel();
                    
                    // Rows are read by position: id, category, then the salaried, external,
                    // subcontracting and total values. Any conversion failure aborts the whole
                    // list.
                    objCtrl.Id = Convert.ToInt32(item[0]);
                    objCtrl.TypePersonnel = Convert.ToString(item[1]);
                    objCtrl.NbSalarie = Convert.ToString(item[2]);
                    objCtrl.NbExterne = Convert.ToString(item[3]);
                    objCtrl.NbSousTrait= Convert.ToString(item[4]);
                    objCtrl.NbTot = Convert.ToString(item[5]);
                    returnlist.Add(objCtrl);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "FichierImportSrv.TransformationEnListObjet");
            }
            return returnlist;
        }

        /// <summary>
        /// Crée une table
        /// </summary>
        private void CreationTable()
        {
            // An existing table is dropped before creation. A failed drop or create throws a plain
            // Exception, which the callers wrap.
            if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_REEL))
            {
                if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_ETP_REEL)))
                {
                    throw new Exception("Requete impossible " + Requete.TABLE_ETP_REEL);
                }
            }
            if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_ETP_REEL))
            {
                throw new Exception("Requete impossible " + Requete.TABLE_ETP_REEL);
            }

        }

        /// <summary>
        /// suppression de tous les ETP réels
        /// </summary>
        public void SupprimerEtpReels()
        {
            try
            {
                // Removes the rows but keeps the table; nothing happens when the table does not
                // exist.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_REEL))
                {
                    if (!Etat.BaseEtab.ExecuterRequete(string.Format(Requete.DELETE_ETP_REEL)))
                    {
                        throw new Exception("RecueilETPReel_Srv.SupprimerEtpReels() : Problème lors de la suppression(requête non exécutée)");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "RecueilETPReel_Srv.SupprimerEtpReels()");
            }

        }

        /// <summary>
        /// Obtenir la liste des ETP réels
        /// </summary>
        /// <returns></returns>
        public List<ETPReel> ObtenirListeETP()
        {
           try
            {
                // Same query and row mapping as RecupererFichierRecueilETP, with its own error
                // label.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_REEL))
                {
                    return TransformationEnListObjet(Etat.BaseEtab.Selection(Requete.SELECT_ETP_REEL));
                }
                else
                {
                    return new List<ETPReel>();
                }

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "RecueilETPReel_Srv.ObtenirListeETP()");
            } 
        }
        internal void AnnuleFichierImportETP(int idFichier)
        {
            Format _Format = new Format();

            EtapeSrv _etpSrv = new EtapeSrv();
            try
            {
                // Marks the import record identified by idFichier as cancelled, then empties the
                // rows. Each of the two steps is skipped when its table is missing.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    _Format.ChampFormat.Add(new ChampFormat(PRM.ID_FICHIER_IMPORT, 0, 0, DbType.Int32, idFichier));
                    Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_FICHIER_ANNULER_PARID, _Format);
                }
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_ETP_REEL))
                {
                    SupprimerEtpReels();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "RecueilETPReel_Srv.AnnuleFichierImportPointage()");
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public RecueilETPReel_Srv()
            : base()
        {
            // Creates the helper services. _verRamseceSrv must be set before the control method
            // processes a header line.
            this._exportFichier4 = new Dictionary<string, decimal>();

            _lstResident = new QuateviaList<Resident>();
            _residSrv = new Resident_Srv();
            _verRamseceSrv = new VerRamsece_Srv();
        }
        #endregion
    }
}
