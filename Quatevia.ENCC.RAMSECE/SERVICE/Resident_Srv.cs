/*
 * Imports a resident file into the establishment database: each non-blank line is checked for a
 * signed header, the ANO layout, required fields, a valid birth date and unique identifiers. Every
 * failure is written to the returned dsControle report. Any failing line sets the shared
 * fichierBloque flag, which blocks the whole file. Importer drops the resident table, calls
 * ControlerFichierResident, and stores the parsed residents through EnregistrerListe only when
 * nothing blocked. The check's finally block always saves the report, updates the resident step
 * and refreshes the menu, even after an exception. The remaining methods create, drop and read
 * back the T_RSD_RESIDENT_RSD table.
 */
using System;
using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using System.Data;
using System.IO;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using System.Globalization;
using Quatevia.ENCC.RamseceBase.IHM;

namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    // Controle - Fichier RESIDENT.ANO
    public class Resident_Srv : ControlerSrv
    {
        /// <summary>
        /// Identifier of the resident file among the imported files; it names the output files and
        /// is passed as the file id when the import is cancelled; the later imports use ids 1 to 5.
        /// </summary>
        public const int ID_FIC = 0;

        // Trimestre : préfixe enregistré dans l'établissement ("T" + numéro) et libellés de la liste
        public const string Trimestre = "T";
        public const string Trimestre_1 = "Trimestre 1";
        public const string Trimestre_2 = "Trimestre 2";
        public const string Trimestre_3 = "Trimestre 3";
        public const string Trimestre_4 = "Trimestre 4";

        // Colonnes de la liste des résidents : propriétés de Resident affichées
        public const string IdInterne = "IIR";
        /// <summary>
        /// Each column constant holds the name of a Resident property, not a database column.
        /// </summary>
        public const string N_RA1 = "NumRA1_Affichage";
        public const string N_RA3 = "NumRA3_Affichage";
        public const string N_FP = "NumFP";
        public const string DateNaiss = "DateNaissanceAffichage";
        public const string Age = "Age";
        public const string Sexe = "Sexe";

        /// <summary>
        /// With ID_FIC at 0, this resolves to the export folder followed by \0.TBA.
        /// </summary>
        public string NomFicSortie { get { return Etat.EtabEnCours.RepExportFicSortie + @"\" + Resident_Srv.ID_FIC + ".TBA"; } }

        /// <summary>
        /// The leading backslash lets callers append this name to a folder path; with ID_FIC at 0
        /// the file name ends in 0.TRA.
        /// </summary>
        private string nomFicDetailErreurs = @"\Rapport d'importation du " + Resident_Srv.ID_FIC + ".TRA";
        public string FichierDetailErreurs { get { return nomFicDetailErreurs; } }

        /// <summary>
        /// A copy of the last accepted source file is kept here; the check deletes it first and
        /// writes it again only when the file is not blocked.
        /// </summary>
        public string FichierRepIn { get { return Etat.EtabEnCours.RepFichierIn + @"\RESIDENT.ANO"; } }

        /// <summary>
        /// Set by ControlerFichierResident and read by Importer right after it; reset to false at
        /// the start of each check, so it only describes the latest import.
        /// </summary>
        public bool fichierBloque = false;

        /// <summary>
        /// Prepares the database when the service is built, so the import and read methods can
        /// assume their tables exist.
        /// </summary>
        public Resident_Srv()
        {
            try
            {
                // The migration runs only when the resident table already exists and the stored
                // SQL of NMCLCSP_SUPPORT does not mention IDSUPPORT in any letter case.
                if (Etat.BaseEtab.VerificationTableExist("T_RSD_RESIDENT_RSD") && !Etat.BaseEtab.SelectionScalar("SELECT sql FROM sqlite_master WHERE name = 'NMCLCSP_SUPPORT'").ToString().ToUpper().Contains("IDSUPPORT"))
                {
                    // The four statements run as one unit, so a failure part way leaves none of
                    // them applied.
                    Etat.BaseEtab.DemarrerTransaction();
                    try
                    {
                        // Reuses the table-creation text, with the name T_RSU_RSUMEDECISION_RSU
                        // swapped for NMCLCSP_ANO to create that table instead.
                        Etat.BaseEtab.ExecuterRequete(Requete.CREATION_TABLE_IMPORT.Replace("T_RSU_RSUMEDECISION_RSU", "NMCLCSP_ANO"));
                        Etat.BaseEtab.ExecuterRequete(Requete.CREATION_TABLE_RESIDENT);
                        Etat.BaseEtab.ExecuterRequete(Requete.INIT_VAR_COMPL);
                        Etat.BaseEtab.ExecuterRequete(Requete.INIT_MINUTES);
                        Etat.BaseEtab.ValiderTransaction();
                    }
            
                    catch (Exception e)
                    {
                        // Rolls back before rethrowing, so the database is not left with a partial
                        // migration.
                        Etat.BaseEtab.AnnulerTransaction();
                        throw e;
                    }
                }

                // Runs on every construction; it only creates the resident table when it is
                // missing.
                this.CreationTable();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Methode gerant l'import d'un fichier resident.
        /// </summary>
        /// <param name="nomfichier">Chemin d'acces du fichier de resident a importer</param>
        /// <returns>Retourne le resultat des controles effectues sur le fichier resident 
        /// (contient l'objet de gestion des messages importants et la liste des erreurs de controle)</returns>
        public dsControle Importer(string nomfichier)
        {
            // Collects the loading information and every control message; this is the value
            // returned to the caller.
            dsControle dts = new dsControle();
            
            try
            {
                // The previous residents are dropped before the file is even looked at, so a
                // missing path also leaves the table gone.
                this.SuppressionTable();

                // A wrong path does not go through the check, so no report or step update happens
                // in that case.
                if (File.Exists(nomfichier))
                {
                    // The report is filled in through the ref parameter; the list holds only the
                    // lines that passed every check.
                    QuateviaList<Resident> listeResidents = this.ControlerFichierResident(ref dts, nomfichier);
                 
                    // A single bad line blocks the file, and then none of its residents are
                    // stored, even the valid ones.
                    if (listeResidents != null && !this.fichierBloque)
                    {
                        this.EnregistrerListe(listeResidents);
                    }
                }
                else
                {
                    // Raised inside the try and rethrown unchanged by the catch below.
                    throw new QuateviaException("Les informations ne sont pas disponibles.", "L'adresse du fichier est incorrecte.", false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when no exception escaped, so the caller gets the report with all the
            // line errors.
            return dts;
        }

        /// <summary>
        /// Methode gerant le controle d'un fichier resident.
        /// </summary>
        /// <param name="datasetRapport">Parametre de sortie contenant les messages d'erreurs</param>
        /// <param name="nomfichier">Chemin d'acces du fichier de resident a controler</param>
        /// <returns></returns>
        private QuateviaList<Resident> ControlerFichierResident(ref dsControle datasetRapport, string nomfichier)
        {
            StreamReader sr = null;
            // Counts every line read, blank lines included; the report receives this count as the
            // number of lines processed.
            int numLigne = 0;
            bool ligneNok = false;
            // Reset here so a blocked result from an earlier import cannot carry over into this
            // one.
            fichierBloque = false;
            // Valid residents build up here even after another line has blocked the file; whether
            // they are stored is left to the caller.
            QuateviaList<Resident> lstRetour = new QuateviaList<Resident>();

            try
            {
                //Creation du repertoire d'enregistrement du resultat de l'importation s'il n'existe pas
                if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
                {
                    // The folder must exist before the accepted file can be copied into it at the
                    // end.
                    Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
                }

                //Effacement du resultat de l'importation s'il existe (resultat d'une importation anterieur)
                if (File.Exists(this.FichierRepIn))
                {
                    // Removed before reading, because the later File.Copy does not overwrite and
                    // would fail on an existing file.
                    File.Delete(this.FichierRepIn);
                }
                
                // Closed in the finally block, on success and on error alike.
                sr = new StreamReader(nomfichier);

                string laLigne = null;
                
                //Information sur le charegement du fichier
                datasetRapport.FichierEnControl = new FichierImport(0, nomfichier);

                // These three lists hold the raw, untrimmed values already seen, so duplicates are
                // found across the whole file.
                List<string> listIIR = new List<string>();
                List<string> listNumFP = new List<string>();
                List<string> listNumANO = new List<string>();

                //Lecture du fichier ligne par ligne
                while ((laLigne = sr.ReadLine()) != null)
                {
                    // Cleared for each line; it marks errors on the current line only, while
                    // fichierBloque keeps the result for the whole file.
                    ligneNok = false;
                    numLigne++;

                    // Blank or whitespace-only lines are counted but skipped without any message.
                    if (!String.IsNullOrEmpty(laLigne.Trim()))
                    {
                        LIGNE_ANO leLigneAno = null;

                        Resident residentAno = new Resident();

                        //Controle de l'en-tete signee de la ligne
                        if (laLigne.Length >= 16)
                        {
                            // Only lines of 16 characters or more get this check: characters 0 to
                            // 7 must be #ENTETE# and characters 8 to 15 must equal MagicSign_8 of
                            // everything from character 16 on; a bad header blocks the file and
                            // skips the rest of the line.
                            if (laLigne.Substring(0, 8) != "#ENTETE#" || QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign.MagicSign_8(laLigne.Substring(16)) != laLigne.Substring(8, 8))
                            {
                                this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne comporte pas d'en-tête valide.", "Contactez le service xx", laLigne, true, numLigne);
                                this.fichierBloque = true;
                                continue;
                            }
                        }

                        try
                        {
                            // A line that cannot be cut into ANO fields throws here; it gets a
                            // single message, blocks the file and is skipped.
                            leLigneAno = new LIGNE_ANO(laLigne);
                        }
                        catch (Exception)
                        {
                            //Message d'erreur pour le non respect du format text
                            this.AjouterErreurDsControl(datasetRapport, "Les informations de la ligne ne sont pas conformes au format ANO (fichier illisible)", "Contactez le service xx", laLigne, true, numLigne);
                            this.fichierBloque = true;
                            continue;
                        }

                        // A wrong format marker blocks the file, but this branch adds no further
                        // field messages for the line.
                        if (leLigneAno != null && leLigneAno.FormatAno != LIGNE_ANO.FORMAT_ANO)
                        {
                            //Message d'erreur pour le non respect du format ANO
                            this.AjouterErreurDsControl(datasetRapport, "L'enregistrement n'est pas conforme au format attendu pour un fichier ANO.", "Contactez le service xx", laLigne, true, numLigne);
                            this.fichierBloque = true;
                        }
                        else
                        {
                            if (!ligneNok && leLigneAno != null)
                            {
                                //Message d'erreur pour la non saisie du champ N° Anonymat
                                if (leLigneAno.NumAnonym.Trim() == string.Empty || leLigneAno.NumAnonym.Trim() == string.Empty.PadLeft(17, 'X'))
                                {
                                    // A number of anonymity counts as missing when it is blank or
                                    // is the 17-character placeholder XXXXXXXXXXXXXXXXX.
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne définit pas de Numéro d'Anonymat.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }

                                //Message d'erreur pour la non saisie du champ ID IIR
                                if (leLigneAno.IdentResid.Trim() == string.Empty || leLigneAno.IdentResid.Trim() == string.Empty.PadLeft(50, 'X'))
                                {
                                    // The IIR is missing when blank or equal to 50 X characters.
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne définit pas d'Identitant IIR.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }

                                //Message d'erreur pour la non saisie du champ N° FP
                                if (leLigneAno.NumFP.Trim() == string.Empty || leLigneAno.NumFP.Trim() == string.Empty.PadLeft(4, 'X'))
                                {
                                    // The FP number is missing when blank or XXXX; such a value
                                    // also fails the numeric check below, so that line gets two
                                    // messages.
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne définit pas de Numéro FPP.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }

                                // Accepts only a positive integer: 0012 gives 12 and passes, 0000
                                // gives 0 and fails, 12AB does not parse and fails.
                                int numfp = 0;
                                // This numeric check runs even when the FP field was already
                                // reported as missing.
                                if (!Int32.TryParse(leLigneAno.NumFP, out numfp) || numfp <= 0)
                                {
                                    //Message d'erreur pour le FP non reconnu
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement : le Numéro FPP n'est pas reconnu.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }

                                // Duplicates are only looked for when the earlier checks passed,
                                // so a line already in error adds nothing to the three lists.
                                if (!ligneNok)
                                {
                                    // Contrôle des anonymisés en doubles
                                    if (listIIR.Contains(leLigneAno.IdentResid))
                                    {
                                        //Message d'erreur pour l'utilisation d'un ID IIR déjà utilisé
                                        this.AjouterErreurDsControl(datasetRapport, "L'enregistrement comporte un Identifiant IIR déjà utilisé.", "Contactez le service xx", laLigne, true, numLigne);
                                        ligneNok = true;
                                    }
                                    else
                                    {
                                        // A new IIR is recorded even if the same line then fails
                                        // on a duplicate FP or ANO number, so a later line with
                                        // that IIR is reported as a duplicate.
                                        listIIR.Add(leLigneAno.IdentResid);
                                    }

                                    // As with the IIR, the first line to use an FP number keeps
                                    // it, and every later line using it is reported.
                                    if (listNumFP.Contains(leLigneAno.NumFP))
                                    {
                                        //Message d'erreur pour l'utilisation d'un N° FPP déjà utilisé
                                        this.AjouterErreurDsControl(datasetRapport, "L'enregistrement comporte un Numéro FPP déjà utilisé.", "Contactez le service xx", laLigne, true, numLigne);
                                        ligneNok = true;
                                    }
                                    else
                                    {
                                        // FP numbers are compared as raw text, so 0012 and 12 are
                                        // not treated as duplicates here.
                                        listNumFP.Add(leLigneAno.NumFP);
                                    }

                                    // The number of anonymity is compared without trimming, like
                                    // the other two identifiers.
                                    if (listNumANO.Contains(leLigneAno.NumAnonym))
                                    {
                                        //Message d'erreur pour l'utilisation d'un N° ANO déjà utilisé
                                        this.AjouterErreurDsControl(datasetRapport, "L'enregistrement comporte un Numéro ANO déjà utilisé.", "Contactez le service xx", laLigne, true, numLigne);
                                        ligneNok = true;
                                    }
                                    else
                                    {
                                        // Recorded only when the line gets this far, which means
                                        // the field checks before the duplicate test passed.
                                        listNumANO.Add(leLigneAno.NumAnonym);
                                    }
                                }

                                //Message d'erreur pour la non saisie du champ Date Naiss
                                if (leLigneAno.DateNaiss.Trim() == string.Empty || leLigneAno.DateNaiss.Trim() == string.Empty.PadLeft(8, 'X'))
                                {
                                    // The birth date is missing when blank or XXXXXXXX; only a
                                    // present date goes on to the format test.
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne définit de Date de Naissance.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }
                                else
                                {
                                    //Message d'erreur pour la date invalide
                                    DateTime dtNaiss = default(DateTime);

                                    // The trimmed date must be an exact calendar date in yyyyMMdd
                                    // form: 19450312 passes, while 19450230 fails because February
                                    // has no 30th day.
                                    if (!DateTime.TryParseExact(leLigneAno.DateNaiss.Trim(), "yyyyMMdd", new CultureInfo("fr-FR"), System.Globalization.DateTimeStyles.None, out dtNaiss))
                                    {
                                        this.AjouterErreurDsControl(datasetRapport, "L'enregistrement comporte une date de naissance invalide.", "Contactez le service xx", laLigne, true, numLigne);
                                        ligneNok = true;
                                    }
                                }

                                //Message d'erreur pour la non saisie du champ Sexe
                                if (leLigneAno.Sexe.Trim() == string.Empty || leLigneAno.Sexe.Trim() == string.Empty.PadLeft(1, 'X'))
                                {
                                    // Sex is missing when blank or a single X; no other value is
                                    // checked here.
                                    this.AjouterErreurDsControl(datasetRapport, "L'enregistrement ne définit pas de Sexe.", "Contactez le service xx", laLigne, true, numLigne);
                                    ligneNok = true;
                                }
                            }

                            // ajout dans les resultats si les infos sont correctes
                            if (!ligneNok)
                            {
                                // These fields are copied only when the line has no error.
                                residentAno.NumANO = leLigneAno.NumAnonym;
                                residentAno.IIR = leLigneAno.IdentResid;
                                // Cannot fail here, because a line that reaches this point passed
                                // the positive-integer test on NumFP.
                                residentAno.NumFP = Convert.ToInt32(leLigneAno.NumFP);
                                residentAno.DateNaissance = leLigneAno.DateNaiss;
                                residentAno.Sexe = leLigneAno.Sexe;
                                // After this add, the line's own error state is merged into
                                // fichierBloque, so one bad line blocks the whole file.
                                lstRetour.Add(residentAno);
                            }

                            // blocage pour validation du fichier
                            this.fichierBloque = this.fichierBloque || ligneNok;
                        }
                    } //Fin if sautLigne non vide   
                } //Fin while lecture des lignes du fichier

                //Si aucune erreur bloquante n'est retournee
                if(!this.fichierBloque)
                {
                    //On enregistre une copie du fichier d'origine en tant que fichier executé.
                    File.Copy(nomfichier, this.FichierRepIn);
                }

                // Any exception skips the return and goes to the catch, which marks the file
                // blocked before the finally block runs.
                return lstRetour;
            }
            catch (Exception ex)
            {
                // Set before the finally block runs, so the report and the step update both see
                // the import as failed.
                this.fichierBloque = true;
                // The original exception is wrapped with a message for the user.
                throw new QuateviaException(ex, "Erreur lors de l'import du fichier résident.");
            }
            finally
            {
                //Fermeture du fichier
                if (sr != null)
                {
                    // The reader is null when the failure came before the file was opened, for
                    // example while the folder was being prepared.
                    sr.Close();
                }

                // The report is saved with the blocked flag, the number of lines read and the
                // detail file name, whatever the outcome.
                this.EnregistrerDsControl(datasetRapport, this.fichierBloque, numLigne, this.nomFicDetailErreurs);

                // On success this runs before Importer stores the residents; on failure it empties
                // the resident table.
                this.ValidationEtapeResident(!this.fichierBloque);

                // Refreshes the menu so that it matches the step state just set.
                TreeViewMenu.GetInstance().GererAffichageMenu();
            }
        }

        /// <summary>
        /// Méthode gérant la validation de l'étape résident dans le logiciel.
        /// </summary>
        /// <param name="validOK">Parametre definissant si les controles sont OK</param>
        public void ValidationEtapeResident(bool validOK)
        {
            try
            {
                // Both services are created for each call, so this method can be called on its
                // own, outside an import.
                FichierImportSrv fichierService = new FichierImportSrv();
                EtapeSrv etapeService = new EtapeSrv();

                //Validation de l'étape resident si les controles sont OK
                if (validOK)
                {
                    // A successful check validates the resident step.
                    etapeService.ValiderEtape(EnumEtape.B_IMPORT_RESID);
                }
                //Non validation l'étape résident et suppression des fichiers sources si les controles sont KO
                else
                {
                    // A failed check empties the resident table by saving an empty list, which
                    // drops and recreates the table.
                    this.EnregistrerListe(new QuateviaList<Resident>());
                   
                    // The process goes back to the step before the resident import, which is the
                    // identification step.
                    etapeService.ValiderEtape(EnumEtape.A_IDENT_ETAB);
                    // The resident file, id 0, is cancelled against its own step only when the
                    // check failed.
                    fichierService.AnnulerFichierImporte(ID_FIC, EnumEtape.B_IMPORT_RESID);
                }

                // Runs in both cases: a new resident import cancels the file with id 1 for the
                // C_IMPORT_AGGIR step, since it came after the residents.
                fichierService.AnnulerFichierImporte(1, EnumEtape.C_IMPORT_AGGIR);

                // Ids 2 to 5 are the later imports, cancelled through their own services each time
                // this method runs.
                new RecueilVariableCompl_Srv().AnnuleFichierImportVarCompl(2);
                new RecueilMinutes_Srv().AnnuleFichierImportMinutes(3);
                new RecueilETPReel_Srv().AnnuleFichierImportETP(4);
                new RecueilETPCalc_Srv().AnnuleFichierImportETP(5);

                // The stored data that these imports produced is dropped through the VerRamsece
                // service as well.
                new VerRamsece_Srv().SupprimerVerRamsece();
            }
            catch (Exception ex)
            {
                // Every failure from the calls above comes back wrapped in one message about the
                // resident table.
                throw new QuateviaException(ex, "Erreur lors de la validation de la table resident.");
            }
        }

        /// <summary>
        /// Methode d'enregistrement en base d'une liste de résidents.
        /// </summary>
        /// <param name="lst">Liste des residents a enregistrer</param>
        public void EnregistrerListe(QuateviaList<Resident> lst)
        {
            try
            {
                // Drop then create: the table is rebuilt each time, so it holds exactly the list
                // given, and nothing when the list is empty.
                this.SuppressionTable();
                this.CreationTable();

                // Each Format describes one row; all of them are inserted in a single call below.
                List<Format> listFormat = new List<Format>();

                // Keeps the RA3 numbers already given out, so that no two residents get the same
                // number.
                Dictionary<int, int> dic = new Dictionary<int, int>();
                Random r = new Random();

                //Recupération des enregistrements a ajouter dans la table resident
                foreach (Resident rsd in lst)
                {
                    Format unformat = new Format();

                    // The leading zeros give each field position and length, matching how
                    // ChampFormat is built in this method.
                    unformat.ChampFormat.Add(new ChampFormat("RSD_ANO", 0, 0, DbType.String, rsd.NumANO, null));
                    unformat.ChampFormat.Add(new ChampFormat("RSD_IIR", 0, 0, DbType.String, rsd.IIR, null));
                    // NumFP is an integer but is declared as a string parameter for the insert.
                    unformat.ChampFormat.Add(new ChampFormat("RSD_FP", 0, 0, DbType.String, rsd.NumFP, null));
                    unformat.ChampFormat.Add(new ChampFormat("RSD_NAISSANCE", 0, 0, DbType.String, rsd.DateNaissance, null));
                    unformat.ChampFormat.Add(new ChampFormat("RSD_SEXE", 0, 0, DbType.String, rsd.Sexe, null));

                    // Rejection sampling: numbers are drawn until one is found that was not used,
                    // which also writes NumRA3 back into the caller's Resident.
                    bool random = false;

                    while (!random)
                    {
                        // Draws from 1 to Count inclusive; as every resident takes a distinct
                        // number, the list ends up with a shuffle of 1..n, for example 2, 3, 1
                        // when n is 3.
                        int number = r.Next(1, lst.Count + 1);

                        // A number already taken is drawn again, so the last resident may need
                        // several draws.
                        if (!dic.ContainsKey(number))
                        {
                            dic.Add(number, number);
                            rsd.NumRA3 = number;
                            random = true;
                        }
                    }

                    // The RA3 number is added after the five file fields.
                    unformat.ChampFormat.Add(new ChampFormat("NUM_RA3", 0, 0, DbType.Int32, rsd.NumRA3, null));
                    listFormat.Add(unformat);
                }

                //Enregistrement des resident dans la table resident
                if (!Etat.BaseEtab.Insertion(Requete.INSERT_RESIDENT, listFormat))
                {
                    // A false result from the insert is turned into an exception, then wrapped by
                    // the catch below.
                    throw new System.Exception(string.Format(Message.ERREUR_INSERTION_TABLE, "T_RSD_RESIDENT_RSD"));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the rebuild, the numbering or the insert is reported with this
                // single message.
                throw new QuateviaException(ex, "L'enregistrement en base de donnée du fichier résident a échoué.");
            }
        }

        /// <summary>
        /// Methode de recuperation des residents dans la table RESIDENT au format DataTable.
        /// </summary>
        /// <returns>Liste des residents a enregistrer</returns>
        public DataTable ObtenirDataTableResident()
        {
            try
            {
                // When the table is missing, an empty result is returned instead of running the
                // select.
                if (Etat.BaseEtab.VerificationTableExist("T_RSD_RESIDENT_RSD"))
                {
                    return Etat.BaseEtab.SelectionDataTable(Requete.SELECT_RESIDENT);
                }
                else
                {
                    // The empty table has no columns, unlike the result of the select.
                    return new DataTable();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de la récupération de la liste des résidents.");
            }
        }

        
        /// <summary>
        /// Methode de recuperation des residents dans la table RESIDENT au format liste d'objets.
        /// </summary>
        /// <returns>Liste des residents a enregistrer</returns>
        public QuateviaList<Resident> ObtenirListeResident()
        {
            try
            {
                if (Etat.BaseEtab.VerificationTableExist("T_RSD_RESIDENT_RSD"))
                {
                    // The rows are mapped by position, so this depends on the column order of
                    // SELECT_RESIDENT.
                    return this.TransformationEnListObjet(Etat.BaseEtab.Selection(Requete.SELECT_RESIDENT));
                }
                else
                {
                    // An empty list means no import has been stored yet.
                    return new QuateviaList<Resident>();
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "L'importation du fichier résident n'a pas eu lieu.");
            }
        }

        /// <summary>
        /// Methode de transformation d'une liste de liste d'objet (type base de donnees) 
        /// d'en une en liste d'objet de type Resident.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private QuateviaList<Resident> TransformationEnListObjet(List<List<object>> list)
        {
            QuateviaList<Resident> lstRetour = new QuateviaList<Resident>();

            try
            {
                foreach (List<object> champs in list)
                {
                    Resident residenttmp = new Resident();

                    // Column order expected from the select: 0 id, 1 ANO, 2 IIR, 3 FP, 4 birth
                    // date, 5 sex, 6 RA3.
                    residenttmp.Id = Convert.ToInt32(champs[0]);
                    residenttmp.NumANO = Convert.ToString(champs[1]);
                    residenttmp.IIR = Convert.ToString(champs[2]);
                    // FP was saved through a string parameter and is converted back to an integer
                    // here.
                    residenttmp.NumFP = Convert.ToInt32(champs[3]);
                    residenttmp.DateNaissance = Convert.ToString(champs[4]);
                    residenttmp.Sexe = Convert.ToString(champs[5]);
                    // A value that cannot be converted fails the whole list, not just this row.
                    residenttmp.NumRA3 = Convert.ToInt32(champs[6]);

                    lstRetour.Add(residenttmp);
                }
            }
            catch (Exception ex)
            {
                // Any conversion or index error is wrapped with one message about the
                // transformation.
                throw new QuateviaException(ex, "Une erreur est survenue lors de la tranformation de la liste.");
            }

            return lstRetour;
        }

        /// <summary>
        /// Methode de creation de la table RESIDENT
        /// </summary>
        private void CreationTable()
        {
            try
            {
                // Nothing happens when the table already exists, so it is safe to call this more
                // than once.
                if (!Etat.BaseEtab.VerificationTableExist("T_RSD_RESIDENT_RSD"))
                {
                    // The resident table is built from the shared CREATION_TABLE_IMPORT text, used
                    // here without the name change made in the constructor.
                    if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_IMPORT))
                    {
                        throw new Exception("La création de la table T_RSD_RESIDENT_RSD a échoué.");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "La connexion avec la base de donnée n'a pas pu être établi pour la création de la table des support.");
            }
        }

        /// <summary>
        /// Methode de suppression de la table RESIDENT
        /// </summary>
        private void SuppressionTable()
        {
            try
            {
                // When the table is missing there is nothing to drop and no error is raised.
                if (Etat.BaseEtab.VerificationTableExist("T_RSD_RESIDENT_RSD"))
                {
                    // A false result from the drop is turned into an exception, so the caller
                    // never rebuilds on top of an old table.
                    if (!Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, "T_RSD_RESIDENT_RSD")))
                    {
                        throw new Exception("La deuxième connexion a la base de donnée afin de suppression de la table des support a échouée.");
                    }
                }            
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "La table des resident n'a pas pu être supprimé de la base de donnée.");
            }
        }
    } //Fin class
} //Fin namespace
