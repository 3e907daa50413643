/*
 * Validates an imported minutes file line by line, stores its accepted rows in the establishment
 * database and updates the import step menu. ControleFichierRecueilMinutes reads the file, checks
 * the header against the current VerRamsece, checks each data line against fixed code tables and
 * the residents loaded from base, and then runs checks across all lines. Only when no line or
 * cross check blocks the file does it call EnregistrerListe and copy the file into the input
 * directory. The control dataset is saved and the step menu updated whether the file passes or
 * fails. The other public members read back, delete or cancel the stored minutes, all through the
 * shared Etat.BaseEtab connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.IHM;


namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    public class RecueilMinutes_Srv : ControlerSrv
    {

        /// <summary>
        /// File identifier used in the copied file name, in the "Ligne[3]" error prefix and in the
        /// FichierImport attached to the control dataset.
        /// </summary>
        public const int ID_FIC = 3;

        /// <summary>
        /// Destination of the copy made after a successful control. RepFichierIn is concatenated
        /// directly, so it must already end with a path separator for the file to land inside that
        /// directory.
        /// </summary>
        public string FichierRepIn
        {
            get { return Etat.EtabEnCours.RepFichierIn + "Recueil_Minutes_" + ID_FIC + ".txt"; }
        }
        /// <summary>
        /// Output path built the same way from RepExportFicSortie, with a fixed name.
        /// </summary>
        public string NomFicSortie
        {
            get { return Etat.EtabEnCours.RepExportFicSortie + "Recueil_Minutes.txt"; }
        }
        /// <summary>
        /// Relative name of the error detail file. It is joined to CheminFichiers for the open-file
        /// check and passed as is to EnregistrerDsControl.
        /// </summary>
        public string NomFichierDetailErreurs
        {
            get { return "fichier_RecueilMinutes.ctr.txt"; }
        }
        /// <summary>
        /// Residents of the establishment, reloaded from base at the start of each control and used
        /// both for the IIR lookup and for the final completeness check.
        /// </summary>
        protected QuateviaList<Resident> _lstResident;
        protected Resident_Srv _residSrv;
        protected VerRamsece_Srv _verRamseceSrv;
        /// <summary>
        /// Set per data line when any check on that line fails; reset at the top of each loop
        /// iteration.
        /// </summary>
        protected bool ligneBloquee;
        /// <summary>
        /// Whole-file failure flag. It is a field so that the finally block and
        /// GererEtapeApresControles see the final value, including after a caught exception.
        /// </summary>
        protected bool fichierBloque;
        private Dictionary<string, decimal> _exportFichier3 = new Dictionary<string, decimal>();

        #region constructeur
        /// <summary>
        /// Creates the resident list and the two helper services that the control method uses to
        /// load residents and save version data.
        /// </summary>
        public RecueilMinutes_Srv():base()
        {
            _lstResident = new QuateviaList<Resident>();
            _residSrv = new Resident_Srv();
            _verRamseceSrv = new VerRamsece_Srv();
        }
        #endregion

        #region methodes public
        /// <summary>
        /// Contrôle le fichier du recueil des minutes
        /// </summary>
        /// <param name="nomfichier"></param>
        /// <param name="ver"></param>
        /// <returns>le dataset de contrôle</returns>
        public dsControle ControleFichierRecueilMinutes(string nomfichier, VerRamsece ver)
        {
            //Le fichier contenant les détails des erreurs ne doit pas être ouvert.
            VerifierFichierOuvert(Etat.EtabEnCours.CheminFichiers + this.NomFichierDetailErreurs);

            // The input directory is created up front so that the File.Copy in the finally block
            // has a target.
            if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
            {
                Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
            }
            // A copy from a previous control is removed first. File.Copy is later called without
            // overwrite, so it would fail if the file already existed.
            if (File.Exists(FichierRepIn))
            {
                File.Delete(FichierRepIn);
            }
            
            dsControle dscontrole = new dsControle();
            dscontrole.FichierEnControl = new FichierImport(ID_FIC, nomfichier);
            StreamReader sr = null;
            // Prefix for every error label, for example "Ligne[3]" followed by the name of the
            // failing column.
            string champErreur = "Ligne[" + ID_FIC + "]";
            // Counts every physical line, blank ones included, so the line numbers given in errors
            // match the source file.
            int numLigne = 0;
            // Column positions in a data line, which has five fields separated by
            // ValeursScripts.SEPARATEUR_COLONNE.
            int P_IIR = 0; int P_CODE_PERS = 1; int P_CODE_ACT = 2; int P_NB_MIN = 3; int P_NB_RES = 4;
            //On mémorise les codes personnels, activité et les minutes valides
            Dictionary<string, string> cdPerMin = new Dictionary<string, string>();
            // Allowed activity codes; only the keys are checked, and the texts are never read
            // here.
            Dictionary<string, string> cdActMin = new Dictionary<string, string>();
            // Set of IIRs seen in the file. After the loop, every resident in base must appear
            // here.
            Dictionary<string, string> irrPrMin = new Dictionary<string, string>();
            // Groups valid lines by the key "personnel;activité;minutes;résidents". The value is
            // the list of line numbers carrying that key, for example "4;9;12".
            Dictionary<string, string> donMin = new Dictionary<string, string>();
            // on init les codes dans le dico en dur
            cdPerMin.Add("01", "médicaux PH temps plein");
            cdPerMin.Add("02", "médicaux PH temps partiels");
            cdPerMin.Add("99", "médicaux sans RIME");
            cdActMin.Add("01", "réalisés adulte ou pédiatrique ORL");
            cdActMin.Add("02", "réalisés adulte ou pédiatrique ophtalmo");
            cdActMin.Add("99", "réalisés adulte ou pédiatrique chirGéné au viscéral");

            // Lines that passed every check. They are written to base only if the whole file
            // passes.
            List<Minute> lignesOK = new List<Minute>();

            try
            {
                sr = new StreamReader(nomfichier);
                String source = null;
                // Residents are loaded once and searched linearly for each line.
                _lstResident = _residSrv.ObtenirListeResident();

                // The minutes table is dropped and recreated before reading, so minutes from an
                // earlier import are gone even if this file is rejected.
                CreationTable();
                fichierBloque = false;
                while ((source = sr.ReadLine()) != null)
                {
                    Minute m = new Minute();
                    ligneBloquee = false;
                    numLigne++;
                    // on ignore les lignes vides.
                    if (!String.IsNullOrEmpty(source.Trim()))
                    {
                        //controle général de la ligne
                        if (numLigne == 1)
                        {
                            //1ere ligne
                            string[] lnEnregistre = source.Split(ValeursScripts.SEPARATEUR_COLONNE);
                            // Both the split fields and the raw line are passed by ref, so the
                            // checks and error messages below use whatever this call leaves in
                            // them.
                            Utils.TransformationParametre(ref lnEnregistre, ref source);
                            StringComparer comparateur = StringComparer.OrdinalIgnoreCase;
                            // The header is rejected when it has fewer than four fields or when
                            // its first field differs, ignoring case, from the key CalculerCleMD5
                            // returns for "fichier_RecueilMinutes" followed by the second field.
                            // Short-circuit evaluation keeps lnEnregistre[1] from being read on a
                            // short header.
                            if (lnEnregistre.Length < 4 || comparateur.Compare(lnEnregistre[0],
                                new FichierImportSrv().CalculerCleMD5("fichier_RecueilMinutes" + lnEnregistre[1])) !=0) 
                            {
                                //1ère ligne non valide
                                AjouterErreurDsControl(ref dscontrole, champErreur,
                                    Controle.LIB_CSYNTAXE_PREMIERELIGNEFICHIER_NONVALIDE, source, true, numLigne);
                                // A bad header stops reading at once, unlike data-line errors,
                                // which let the loop go on collecting errors.
                                fichierBloque = true;
                                break;
                            }
                            int rep = 0;
                            // Only the first character of field 4 is parsed, so "7" and "75" both
                            // give 7, which must equal ver.NbJourRecueil. The empty-string test
                            // comes first so that Substring never runs on an empty field.
                            if (lnEnregistre[3] == string.Empty || !int.TryParse(lnEnregistre[3].Substring(0,1), out rep) || rep != ver.NbJourRecueil)
                            {
                                //#9476
                                AjouterErreurDsControl(ref dscontrole, champErreur,
                                    "#9476: 1ère ligne : le champ 4 : nb de repas n'est pas correct", source, true, numLigne);
                                fichierBloque = true;
                                break;
                            }
                            // Field 3 is stored as the file version and field 2 as the file date
                            // on the version record, which is saved right away, before any data
                            // line is read.
                            ver.VerFicMin = lnEnregistre[2].Trim();
                            ver.DateFicMin = lnEnregistre[1].Trim();
                            _verRamseceSrv.EnregistrerVerRamsece(ver);
                            //les lignes suivantes
                        }
                        else
                        {
                            //#015233 : externaliser les messages d'erreur
                            //Délimiteur
                            if (!controledelimiteur(source))
                            {
                                // The delimiter check runs first; the field-count check is in an
                                // else-if, so a line gets at most one of these two errors.
                                AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L1_3_Delimiteur,
                                    Controle.LIB_CG001, source, true, numLigne);
                                ligneBloquee = true;
                            }
                            //Nombre de Champ
                            else if (!controleNombreChamp(source, 5))
                            {
                                // Exactly five fields are expected, matching the P_ positions 0 to
                                // 4.
                                AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L1_2_Nbrecolonne,
                                    Controle.LIB_CG002, source, true, numLigne);
                                ligneBloquee = true;
                            }
                            //minimum des controles est passé
                            //je skipe la liste des controles si la ligne est non valide sur Délimiteur et NbColonne
                            if (!ligneBloquee && numLigne > 1)
                            {
                                // From here on every field check runs even after one fails, so a
                                // single line can add several errors to the dataset.
                                string[] lnEnregistre = source.Split(ValeursScripts.SEPARATEUR_COLONNE);
                                Utils.TransformationParametre(ref lnEnregistre, ref source);
                                //Champ IR vide
                                if (!controlChampNonNull(lnEnregistre[P_IIR]))
                                {
                                    // An empty IIR is neither recorded in irrPrMin nor looked up
                                    // among the residents.
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_Iir,
                                        Controle.LIB_CG006, source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                else
                                {
                                    // The IIR is recorded in irrPrMin before the resident lookup,
                                    // so an IIR that is not in base still counts as seen.
                                    m.IIR = lnEnregistre[P_IIR];
                                    //stockage temporaire des iir pour vérifier l'existence dans le fichier Res
                                    if (!irrPrMin.ContainsKey(m.IIR))
                                    {
                                        irrPrMin.Add(m.IIR,"");
                                    }
                                    //recherche de IIR des résident en base
                                    bool existResident = false;
                                    // Linear search; the first resident with an equal IIR supplies
                                    // NumAnonyme, which is later inserted as cg003NumAnonyme.
                                    foreach (Resident oRes in _lstResident)
                                    {
                                        if (oRes.IIR == m.IIR)
                                        {
                                            existResident = true;
                                            //enregistrement de l'id du resident
                                            m.NumAnonyme = oRes.Id;
                                            break;
                                        }
                                    }
                                    //Contrôle résident présent dans fichier ResidentEnsemble
                                    //[RAMSECE.RM_103_CHAMPALE_RESEXISTPAS]=IIR absent de la table des résidents ?
                                    if (!existResident)
                                    {
                                        AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_Iir,
                                            "RAMSECE.RM_103_CHAMPAlE_RESEXISTPAS", source, true, numLigne);
                                        ligneBloquee = true;
                                    }
                                }
                                //Champ Code Personnel
                                int verif = 0;
                                // Personnel code must be one of the keys "01", "02" or "99".
                                if (!cdPerMin.ContainsKey(lnEnregistre[P_CODE_PERS]))
                                {
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_CodePersonnel,
                                        "#014737", source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                else
                                {
                                    //valide
                                    m.TypePersonnel = lnEnregistre[P_CODE_PERS];
                                }
                                //Champ Code Activité
                                //#003636
                                verif = 0;
                                // Activity code must be one of the keys "01", "02" or "99".
                                if (!cdActMin.ContainsKey(lnEnregistre[P_CODE_ACT]))
                                {
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_CodeActivite,
                                        "#014738", source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                else
                                {
                                    //valide
                                    m.TypeActivite = lnEnregistre[P_CODE_ACT];
                                }
                                //Champ Nb Minute
                                decimal myDecimal = 0;
                                // A comma is rejected outright, before parsing is tried.
                                if (lnEnregistre[P_NB_MIN].Contains(","))
                                {
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_NbMinute,
                                        Controle.LIB_CG004, source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                else if (decimal.TryParse(lnEnregistre[P_NB_MIN], out myDecimal) &&
                                    myDecimal > 0 && myDecimal <= 15000)
                                {
                                    //valide
                                    m.NbMinute = myDecimal.ToString("#####");
                                }
                                else
                                {
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_NbMinute,
                                        "#014739", source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                //Champ Nb Résident
                                verif = 0;
                                // Number of residents must be a strictly positive integer. The raw
                                // text is stored, not the parsed value.
                                if (int.TryParse(lnEnregistre[P_NB_RES], out verif)
                                   && verif > 0)
                                {
                                    //valide
                                    m.NbResident = lnEnregistre[P_NB_RES];
                                }
                                //#11924
                                else
                                {
                                    AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_NbDemieJourneeConcernees ,
                                        "#014740", source, true, numLigne);
                                    ligneBloquee = true;
                                }
                                // Only fully valid lines join the grouping used by the multiple
                                // check after the loop. The IIR is not part of the key, so
                                // identical lines for different residents fall into the same
                                // group.
                                if (!ligneBloquee)
                                {
                                    string s = m.TypePersonnel + ";"
                                        + m.TypeActivite + ";"
                                        + m.NbMinute + ";"
                                        + m.NbResident;
                                    // On the first occurrence the line number becomes the value;
                                    // on later ones it is appended, so "4" becomes "4;9".
                                    if (!donMin.ContainsKey(s))
                                    {
                                        donMin.Add(s,Convert.ToString(numLigne));
                                    }
                                    else
                                    {
                                        string s1 = donMin[s].ToString();
                                        donMin.Remove(s);
                                        donMin.Add(s, s1 + ";" + numLigne);
                                    }
                                    
                                }
                            }
                            if (!ligneBloquee && numLigne > 1)
                            {
                                lignesOK.Add(m);
                            }
                            // One blocked line blocks the whole file, but reading continues so
                            // that all line errors are reported.
                            fichierBloque |= ligneBloquee;
                        }
                    }
                }

                // The cross checks run only when the header and every line passed.
                if (!fichierBloque)
                {
                    int n = 0;
                    //contrôle la liste des résidents par rapport à la liste détaillée dans le fichier.
                    foreach (Resident oRes in _lstResident)
                    {
                        // Each resident in base must appear in the file at least once. A missing
                        // one is reported with its IIR in quotes as the source text and with the
                        // last line number, and it blocks the file.
                        if (!irrPrMin.ContainsKey(oRes.IIR))
                        {
                            n--;
                            AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_Iir,
                            "RM46_SEC", "\"" + oRes.IIR + "\"", true, numLigne);
                            fichierBloque = true;
                        }
                    }
                    //contrôle la cohérence des données pour chaque ligne
                    foreach (var ds in donMin)
                    {
                        string[] s = ds.Key.Split(ValeursScripts.SEPARATEUR_COLONNE);
                        string[] num = ds.Value.Split(ValeursScripts.SEPARATEUR_COLONNE);
                        //le nombre de lignes identiques doit être un multiple du nombre de résidents concernés
                        int nbLigne = ds.Value.Split(ValeursScripts.SEPARATEUR_COLONNE).Length;
                        int nbJportionFrac = -1;
                        // Division by zero cannot occur here, because every grouped line already
                        // had a residents count above 0.
                        if(int.TryParse(s[3],out nbJportionFrac) && (nbLigne % nbJportionFrac) != 0)
                        {
                            foreach (string n2 in num)
                            {
                                int numLigneX = Convert.ToInt32(n2);
                                string firstName = "RM_167_NBPERSMINUTES_RESNONDECLAR : code personnel " + s[0]
                                    + ", code activité " + s[1]
                                    + ", nb minutes " + s[2]
                                    + ", nb résidents " + s[3]
                                    + " : nombre de lignes incohérent";
                                // These errors are added with the flag false and do not set
                                // fichierBloque, so the minutes are still saved.
                                AjouterErreurDsControl(ref dscontrole, champErreur + " : " + Controle.L2E_NbDemieJourneeConcernees,
                                firstName, "", false, numLigneX);
                            }
                        }
                    }
                }
                if (!fichierBloque)
                {
                    // Accepted lines are written only when neither the line checks nor the
                    // resident completeness check blocked the file.
                    EnregistrerListe(lignesOK);
                }
            }
            catch (ControlerSrv.AnnulationImportException)
            {
                // A cancelled import marks the file as blocked and is not rethrown; the method
                // still returns the control dataset.
                fichierBloque = true;
            }
            catch (Exception ex)
            {
                fichierBloque = true;
                // Other errors block the file and are rethrown wrapped. The finally block still
                // runs first, so the control data and the step state are saved.
                throw new QuateviaException(ex, "Erreur contrôle fichier ETP : ");
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if(!fichierBloque)
                {
                    // The source is copied only on success. The earlier delete ensures no file
                    // with this name is in the way.
                    File.Copy(nomfichier, FichierRepIn);
                }
                // Saved in every outcome, with the count of lines read and the blocked state.
                EnregistrerDsControl(dscontrole, fichierBloque, numLigne, NomFichierDetailErreurs);
                GererEtapeApresControles(!fichierBloque);
            }
            return dscontrole;
        }

        /// <summary>
        /// The file step is validated only when this control passed and the imports of the three
        /// EnumFichier entries and of id 5 all report ImportOK. Otherwise D_FICHIER and
        /// Z_TRANSMISSION are updated with the flags shown, and the menu is refreshed in both
        /// cases.
        /// </summary>
        private void GererEtapeApresControles(bool EtapeValide)
        {
            try
            {
                EtapeSrv etapeSrv = new EtapeSrv();

                //Gestion du menu des étapes en fonction du résultat des contrôles
                if (EtapeValide && 
                    new FichierImportSrv().RecupererFichierImportParId((int)EnumFichier.EventiNonSante).ImportOK && EtapeValide &&
                    new FichierImportSrv().RecupererFichierImportParId((int)EnumFichier.MultipleAffectationSPE).ImportOK && EtapeValide &&
                    new FichierImportSrv().RecupererFichierImportParId((int)EnumFichier.EvenementiSanteSpecifiques).ImportOK && EtapeValide && 
                    new FichierImportSrv().RecupererFichierImportParId(5).ImportOK
                )
                    etapeSrv.ValiderEtape(EnumEtape.D_FICHIER);
                else
                {
                    etapeSrv.MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                    etapeSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false, false));
                }
                TreeViewMenu.GetInstance().GererAffichageMenu();
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de la gestion des étapes aprés contrôle du fichier des Résidents : ");
            }
        }
        /// <summary>
        /// Enregistrement de la liste des minute en base
        /// </summary>
        /// <param name="lst"></param>
        public void EnregistrerListe(List<Minute> lst)
        {
            try
            {
                // The table is dropped and recreated again, so the insert below replaces any
                // existing minutes instead of adding to them.
                CreationTable();

                List<Format> lstq = new List<Format>();
                foreach (Minute item in lst)
                {
                    Format f = new Format();

                    // One Format per minute, one ChampFormat per column of the insert. The IIR and
                    // NumAnonyme entries share the second argument 0.
                    f.ChampFormat.Add(new ChampFormat("cg003Iir", 0, 0, System.Data.DbType.String, item.IIR));
                    f.ChampFormat.Add(new ChampFormat("cg003NumAnonyme", 0, 0, System.Data.DbType.Int32, item.NumAnonyme));
                    f.ChampFormat.Add(new ChampFormat("cg003CodePerson", 1, 0, System.Data.DbType.String, item.TypePersonnel));
                    f.ChampFormat.Add(new ChampFormat("cg003CodeAct", 2, 0, System.Data.DbType.String, item.TypeActivite));
                    f.ChampFormat.Add(new ChampFormat("cg003NbMinuteReal", 3, 0, System.Data.DbType.String, item.NbMinute));
                    f.ChampFormat.Add(new ChampFormat("cg003NbResidentConcernes", 4, 0, System.Data.DbType.String, item.NbResident));

                    lstq.Add(f);
                }
                // Insertion reports failure by returning false, which is turned into an exception
                // and wrapped by the catch below.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_MINUTES, lstq))
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_MINUTES));

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur enregistrement fichier RecueilMinutes");
            }
        }

        /// <summary>
        /// Conversion Résultat Select en liste d'objet
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        #region methodes private
        private List<Minute> TransformationEnListObjet(List<List<object>> list)
        {
            List<Minute> lstMinute = new List<Minute>();
            try
            {
                foreach (List<object> item in list)
                {
                    Minute minute = new Minute();

                    minute.Id = Convert.ToInt32(item[0]);
                    minute.IIR = Convert.ToString(item[1]);
                    minute.NumAnonyme = Convert.ToInt32(item[2]);
                    minute.TypePersonnel = Convert.ToString(item[3]);
                    minute.TypeActivite = Convert.ToString(item[4]);
                    minute.NbMinute = Convert.ToString(item[5]);
                    minute.NbResident = Convert.ToString(item[6]);

                    lstMinute.Add(minute);
                }

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur méthode RecueilMinutes_Db.TransformationEnListObjet");

            }
            return lstMinute;
        }

        /// <summary>
        /// Creation de la table RecueilMinutes
        /// </summary>
        private void CreationTable()
        {
            // Drops the minutes table if it exists and creates it again empty. Either step throws
            // when the database call returns false.
            if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_MINUTES))
            {
                if (!Etat.BaseEtab.DropTable(String.Format(Requete.DROP_TABLE, Requete.TABLE_MINUTES)))
                    throw new Exception("Impossible de supprimer la table " + Requete.TABLE_MINUTES);
            }

            if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_MINUTES))
                throw new Exception("Problème lors de la création de la table " + Requete.TABLE_MINUTES);
        }

        /// <summary>
        /// Obtenir la liste des minutes en base
        /// </summary>
        /// <returns>liste de minutes</returns>
        public List<Minute> ObtenirListeMinutes()
        {

            try
            {

                // Returns an empty list, not an error, when the minutes table has not been created
                // yet.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_MINUTES))
                    return TransformationEnListObjet(Etat.BaseEtab.Selection(Requete.SELECT_MINUTES));
                return new List<Minute>();
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur methode RecueilMinutes_Srv.ObtenirListeMinutes ");
            }
        }

        /// <summary>
        /// Suppression des infos stockées en base pour Minutes
        /// </summary>
        public void SupprimerMinutes()
        {
            try
            {
                // Deletes the rows but keeps the table; if the table does not exist, nothing
                // happens.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_MINUTES))
                {
                    if (!Etat.BaseEtab.ExecuterRequete(string.Format(Requete.DELETE_MINUTES)))
                        throw new Exception("Impossible de supprimer les Minutes ");
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur suppression minutes");
            }

        }

        /// <summary>
        /// Annulation d'un fichier importé correspondant au RecueilMinutes
        /// </summary>
        /// <param name="idFichier">Identifiant du fichier dans la table FICHIER</param>
        internal void AnnuleFichierImportMinutes(int idFichier)
        {
            Format pFormat = new Format();
            EtapeSrv etapeSrv = new EtapeSrv();

            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    pFormat.ChampFormat.Add(new ChampFormat("id", 0, 0, System.Data.DbType.Int32, idFichier));
                    Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_FICHIER_ANNULER_PARID, pFormat);
                }

                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_MINUTES))
                {
                    SupprimerMinutes(); 
                }

            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de l'annulation du fichier d'import Recueil Minutes : ");
            }
        }
        #endregion
    }
        #endregion
}
