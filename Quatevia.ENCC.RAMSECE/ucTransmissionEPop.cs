/*
 * Regenerates a set of tab-separated output files from the current establishment's data, then
 * either sends them through a transmission service or packs them into an archive in a folder the
 * user picks. Load gets a signature from the parent form and builds the transmission service with
 * it. Enter rebuilds the title, blocks transmission with a message when the transmission step is
 * hidden or the recorded file dates disagree, and clears the cached file list. Both buttons call
 * GenererFichiersSortie only when that cache is null; it writes and checks each file, builds the
 * summary file and fills the cache with ten paths. Any failure during generation clears the cache
 * again, so the next click starts from scratch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RAMSECE.SERVICE;
using Etape = Quatevia.ENCC.RamseceBase.DOMAINE.EnumEtape;
using System.Collections;

namespace Quatevia.ENCC.RAMSECE
{
    /// <summary>
    /// Le composant de transmission e-pop
    /// </summary>
    public partial class ucTransmissionEPop : ucBase
    {
        //Service de import des fichiers sur le PMSI
        private TransmissionBaseSrv _transSrv;
        
        //Les services de l'IHM
        private EtapeSrv _srvEtape = new EtapeSrv();
        /// <summary>
        /// Each of these services exposes the output path (NomFicSortie) of one generated file and
        /// the data written to it. The writer, the existence check in GenererFichiersSortie and the
        /// cached path list all read the same property, so changing a path in a service changes it
        /// in all three.
        /// </summary>
        private EtablissementSrv _etabSrv = new EtablissementSrv();
        private Resident_Srv _residSrv = new Resident_Srv();
        private AggirPathos_Srv _aggirPathos_Srv = new AggirPathos_Srv();
        private RecueilMinutes_Srv _minuteSrv = new RecueilMinutes_Srv();
        private RecueilETPReel_Srv _etpReelSrv = new RecueilETPReel_Srv();
        private RecueilETPCalc_Srv _etpCalcSrv = new RecueilETPCalc_Srv();
        private RecueilVariableCompl_Srv _varCompSrv = new RecueilVariableCompl_Srv();
        /// <summary>
        /// Used in two places: Enter compares the file dates it records, and
        /// GenererFichierVerRamsece writes its collection dates and file versions.
        /// </summary>
        private VerRamsece_Srv _verSrv = new VerRamsece_Srv();

        // La liste des noms des fichiers e-pop (sortie) :
        private ArrayList _listeFichiersEpop = null;

        // code officiel du logiciel déterminé par le contrôle ePMSI
        private string _signatureLogiciel = "";

        /// <summary>
        /// Constructeur
        /// </summary>
        public ucTransmissionEPop()
        {
            // Only the designer layout is built here; the transmission service is created in Load
            // because it needs the parent form.
            InitializeComponent();
        }

        /// <summary>
        /// Evt sur le chargement du composant
        /// </summary>
        /// <param name="sender">Le composant déclencheur</param>
        /// <param name="e">Les paramètres de l'évènement</param>
        private void TransmissionEPop_Load(object sender, EventArgs e)
        {
            // The signature requires ParentForm to be a frmMain, so this only works once the
            // control sits on that form. Any failure is shown and leaves _transSrv null, and the
            // button handlers then fail inside their own catch blocks on first use.
            try
            {
                //on récupère l'environnement PMSI en cours
                ParamSrv srvParam = new ParamSrv();
                // The environment name is looked up again in Enter and in the send handler rather
                // than stored, so each of them sees the current setting.
                string environnementPMSI = srvParam.ObtenirEnvironnementPMSI();

                // récupération du code du logiciel via le controle ePMSI déporté
                this._signatureLogiciel = ((frmMain) this.ParentForm).CalcCtlVersion(environnementPMSI);

                //on créé le service et on passe 
                this._transSrv = new TransmissionBaseSrv(this._signatureLogiciel);
            }
            catch (Exception ex)
            {
                // The error is shown rather than rethrown, so the control still appears even
                // without a transmission service.
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Runs each time the control becomes the active control, so the title and the checks
        /// reflect changes made elsewhere. It always ends by setting the cached file list to null,
        /// which forces the next send or export to regenerate every file.
        /// </summary>
        private void TransmissionEPop_Enter(object sender, EventArgs e)
        {
            ParamSrv srvParam = new ParamSrv();
            string environnementPMSI = srvParam.ObtenirEnvironnementPMSI();

            // The title is reset before the suffixes are added, so repeated entries do not pile
            // them up.
            this.lblTitre.Text = "Transmission des données";

            // For example, with a current establishment and environment "X", the title becomes
            // "Transmission des données - <quarter label> - PMSI X". A null or empty environment
            // adds nothing.
            if (Etat.EtabEnCours != null)
                this.lblTitre.Text += " - " + Etat.EtabEnCours.TrimestreAffichage;
            this.lblTitre.Text += string.IsNullOrEmpty(environnementPMSI) ? "" : " - PMSI " + environnementPMSI;

            string msgFichierMisAJour = string.Empty;

            // A hidden transmission step means the data is not ready. This branch only shows a
            // message listing what blocks transmission; it changes no stored state.
            if (!this._srvEtape.RecupererVisibilite(Etape.Z_TRANSMISSION))
            {
                msgFichierMisAJour = "Les fichiers de données sources ont été importés";
                // When the D_FICHIER step is not valid, the message also names the tab where the
                // import is done.
                if (!this._srvEtape.RecupererEtape(Etape.D_FICHIER).Valide)
                {
                    //sur le composant q partir duquel les fichiers ont été importés
                    msgFichierMisAJour += " sur l'onglet 'Import/Export'";
                }
                
                FichierImportSrv srvFichierImport = new FichierImportSrv();
                // Every file the import service reports is examined; which ones appear in the
                // message is decided by their two flags below.
                List<FichierImport> listFichier = srvFichierImport.RecupererListeFichier_AImporter();

                foreach (FichierImport fichier in listFichier)
                {
                    // Only files that are marked for import and whose import did not succeed are
                    // listed, each after a blank line and a dash.
                    if (fichier.AImporter && !fichier.ImportOK)
                        msgFichierMisAJour += "\n" + "\n  - " + fichier.TitreFichier + " ";
                }
                // An empty list replaces the whole message, including the sentence and tab name
                // built above.
                if (listFichier.Count == 0)
                    msgFichierMisAJour = "Le contrôle de vos fichiers n'a pas été effectué ou les fichiers ont été modifiés.";

                MessageQuatevia.MessageInfo("Transmission des données impossible", msgFichierMisAJour);
            }
            else
            {
                // When the step is visible, the three recorded file date stamps must all be equal
                // after trimming. For example "A" and "A " match, but any other difference
                // triggers the error.
                VerRamsece listeFichier = this._verSrv.ChargerVerRamsece();
                if (listeFichier.DateFicEtpCal.Trim() != listeFichier.DateFicEtpReel.Trim()
                       || listeFichier.DateFicEtpCal.Trim() != listeFichier.DateFicMin.Trim()
                       || listeFichier.DateFicMin.Trim() != listeFichier.DateFicEtpReel.Trim())
                {
                    msgFichierMisAJour = "Le contrôle de vos fichiers n'a pas été effectué ou les fichiers ont été modifiés.";
                    MessageQuatevia.MessageError("Transmission des données impossible", msgFichierMisAJour);
                    // Stores the Z_TRANSMISSION step through the step service with both boolean
                    // arguments false, after the error has been shown.
                    this._srvEtape.MAJEtape(new Quatevia.ENCC.RamseceBase.DOMAINE.Etape(Etape.Z_TRANSMISSION, false, false));
                }

            }
            //Pour forcer la génération du fichier à chaque affichage de l'onglet
            _listeFichiersEpop = null;

        }

        /// <summary>
        /// Evt Clic sur le bouton TransmissionEPmsi
        /// </summary>
        /// <param name="sender">Le composant déclencheur</param>
        /// <param name="e">Les paramètres de l'évènement</param>
        private void btnTransmissionEPmsi_Click(object sender, EventArgs e)
        {
            // The outer try shows any error. The inner try/finally restores the control whether
            // the send succeeds, fails, or is cancelled at the confirmation.
            try
            {
                string cheminFichierEpop = string.Empty;

                // Cursor.Current applies a wait cursor while the work runs; the outer finally puts
                // the control's own Cursor back to default.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    //Génération sur le flux du PMSI
                    if (this._listeFichiersEpop == null)
                    {
                        // The files are generated only when no list is cached. The cache is shared
                        // with Export and stays valid across clicks until Enter or a generation
                        // failure clears it.
                        this.GenererFichiersSortie();
                    }

                    //on récupère l'environnement PMSI en cours
                    ParamSrv srvParam = new ParamSrv();
                    string environnementPMSI = srvParam.ObtenirEnvironnementPMSI();

                    // Confirmation is asked only when an environment is set. Cancel returns at
                    // once, but both finally blocks still run. With an empty environment, no
                    // question is asked and the send goes ahead with an empty name.
                    if (!string.IsNullOrEmpty(environnementPMSI)
                        && MessageBox.Show(
                            "Attention : l'intégration des données dans SNDS doit déjà avoir eu lieu !",
                            "Envoi des fichiers vers PMSI " + environnementPMSI.ToUpper() + " : confirmation",
                            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }

                    //on appelle le service en lui précisant les fichiers à intégrer et l'environnement de transfert
                    if (this._transSrv.EnvoyerEPMSI(this._listeFichiersEpop, environnementPMSI.ToUpper()))
                        MessageQuatevia.MessageInfo("Transmission", "Export effectué avec succès");
                }
                catch (Exception exc)
                {
                    // The exception goes to the outer catch, which shows it; the inner finally
                    // runs first.
                    throw exc;
                }
                finally
                {
                    // Runs on success, failure and cancel alike: the control is re-enabled,
                    // focused and brought in front of its sibling controls.
                    Enabled = true;
                    Focus();
                    BringToFront(); 
                }
            }
            catch (Exception exc)
            {
                // Every error from generation or sending ends here and is shown through the base
                // class; nothing reaches the parent form.
                AfficherErreur(exc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evt Clic sur le bouton Exporter
        /// </summary>
        /// <param name="sender">Le composant déclencheur</param>
        /// <param name="e">Les paramètres de l'évènement</param>
        private void btnExporter_Click(object sender, EventArgs e)
        {
            // Export flow: pick a folder, remove any archive with the service's name from it,
            // regenerate the files if needed, build the archive, open the folder, then save the
            // current establishment.
            try
            {
                string nomFichier = string.Empty;
                // A new dialog is created on each click, and closing it with anything other than
                // OK does nothing.
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // The user is asked only when an archive with the same name already exists.
                    // Answering no returns before anything is deleted or generated.
                    if (File.Exists(fbd.SelectedPath + "\\" + _transSrv.NomFichierExportZip))
                    {
                        if (!MessageQuatevia.MessageAsk("Fichier déjà existant", "un fichier du même nom existe déjà. Voulez-vous l'écraser ?"))
                            return;
                    }

                    try
                    {
                        // The delete runs whether or not the file existed; File.Delete does not
                        // throw for a missing file, so an empty folder passes this step.
                        File.Delete(fbd.SelectedPath + "\\" + _transSrv.NomFichierExportZip);
                    }
                    catch (Exception)
                    {
                        // A delete failure, such as a locked file, becomes the application's
                        // exception with a user-facing explanation and no stack trace, which the
                        // catch below displays.
                        throw new QuateviaException("Impossible de supprimer le fichier " + fbd.SelectedPath + "\\" + _transSrv.NomFichierExportZip + ".\nIl n'est pas accessible, vérifiez qu'il soit bien libre d'utilisation pour l'application et que vous avez suffisamment de droits.", "Transmission des données")
                        {
                            AfficherStackTrace = false
                        };
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    //Génération sur le dossier cible
                    if (this._listeFichiersEpop == null)
                    {
                        // The same cached list as the send button is used: it is generated once
                        // and then reused until Enter or a failure clears it.
                        this.GenererFichiersSortie();
                    }

                    // On a true result, the message gives the archive name and target folder. On
                    // false, no message is shown, but the folder is still opened and the
                    // establishment still saved.
                    if (this._transSrv.ExporterArchiveEpop(this._listeFichiersEpop, fbd.SelectedPath))
                        MessageQuatevia.MessageInfo("Transmission", String.Format("L'export iC3S a été réalisé avec succès.\n\nLe fichier {0} a été créé dans le répertoire {1}.\n" + @"
Quelques rappels pour la transmission à votre établissement :
-	La structure des établissements doit être renseignée et validée en dernier lieu dans le formulaire d'administration.
-	Votre établissement doit intégrer manuellement les données dans iC3S. Cette opération sera prochainement automatisée.
-	Pour toute information complémentaire vous pouvez joindre le Débit de Soins de l'QUATEVIA par :
     Tel : 01 00 00 00 00 (du lundi au jeudi de 9h à 12h et de 14h à 16h et le vendredi de 9h à 12h).
     Mail : support@assistance.example.", _transSrv.NomFichierExportZip, " " + fbd.SelectedPath));

                    // Opens the chosen folder through the shell, then records the current
                    // establishment with the establishment service. This happens after any export
                    // that did not throw.
                    if (Directory.Exists(fbd.SelectedPath))
                        Process.Start(fbd.SelectedPath);

                    //Enregistrement d'une trace dans l'état (en vue du décisionnel)
                    this._etabSrv.Enregistrer(Etat.EtabEnCours);
                }
            }
            catch (Exception exc)
            {
                // Errors from the dialog, deletion, generation or archiving are shown here; the
                // cursor is reset in the finally.
                AfficherErreur(exc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void lnkParamEpop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        { }

        #region Les méthodes de génération des fichiers de sortie

        /// <summary>
        /// Writes one tab-separated line for the current establishment: two identifiers, the name,
        /// status, tariff option, seven flags written as 1 for true and 0 for false, then four
        /// place counts. The last count has no trailing tab, so a fully filled line has sixteen
        /// columns.
        /// </summary>
        private void GenererFichierSortieStructure()
        {
            StreamWriter fichierEtab = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier de l'établissement
                string cheminFichier = this._etabSrv.NomFicSortie;

                // The old file is deleted, and the writer below is also opened with append set to
                // false, so the file always starts empty.
                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                // Encoding.Default is the system ANSI code page on .NET Framework. The other
                // generators here use the same encoding, so all output files share it.
                fichierEtab = new StreamWriter(cheminFichier, false, Encoding.Default);

                Etablissement etab = this._etabSrv.RecupererEtabEnCours();

                //FINESS, RS, 
                ligne = new StringBuilder();
                ligne.Append(etab.FINESS_Geo + "\t");
                ligne.Append(etab.FINESS_Juridique + "\t");
                ligne.Append(etab.RaisonSociale + "\t");

                ligne.Append(etab.Statut + "\t");
                ligne.Append(etab.OptionTarif + "\t");
                // Each flag is tested against true and false separately. For example, PresencePUI
                // true appends "1\t" and false appends "0\t".
                if (etab.PresencePUI == true)
                    ligne.Append("1" + "\t");
                if (etab.PresencePUI == false)
                    ligne.Append("0" + "\t");

                if (etab.PASAEnActivite == true)
                    ligne.Append("1" + "\t");
                if (etab.PASAEnActivite == false)
                    ligne.Append("0" + "\t");

                if (etab.UHREnActivite == true)
                    ligne.Append("1" + "\t");
                if (etab.UHREnActivite == false)
                    ligne.Append("0" + "\t");

                if (etab.UniteAlzheimer == true)
                    ligne.Append("1" + "\t");
                if (etab.UniteAlzheimer == false)
                    ligne.Append("0" + "\t");

                if (etab.UHR_PASA == true)
                    ligne.Append("1" + "\t");
                if (etab.UHR_PASA == false)
                    ligne.Append("0" + "\t");

                if (etab.Alzheimer_PASA == true)
                    ligne.Append("1" + "\t");
                if (etab.Alzheimer_PASA == false)
                    ligne.Append("0" + "\t");

                if (etab.AutreUnite == true)
                    ligne.Append("1" + "\t");
                if (etab.AutreUnite == false)
                    ligne.Append("0" + "\t");

                ligne.Append(etab.NbPlaceHP + "\t");
                ligne.Append(etab.NbPlaceHT + "\t");
                ligne.Append(etab.NbPlaceAJ + "\t");
                // No tab after the last column, so the line ends on the count.
                ligne.Append(etab.NbPlaceAideSoc);

                fichierEtab.WriteLine(ligne.ToString());
            }
            finally
            {
                // Closing in finally releases the file handle even when the establishment lookup
                // or a property access throws.
                if (fichierEtab != null)
                    fichierEtab.Close();
            }
        }

        /// <summary>
        /// Always creates or empties the resident file, then writes one line per resident
        /// (anonymous number, Id, number) only when the import entry at index 0 succeeded. The
        /// empty file matters because GenererFichiersSortie only checks that the file exists.
        /// </summary>
        public void GenererFichierSortieResident()
        {
            StreamWriter fichierRes = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier de résident
                string cheminFichier = this._residSrv.NomFicSortie;

                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                fichierRes = new StreamWriter(cheminFichier, false, Encoding.Default);

                //Ajout du contenu s'il y a des informations
                FichierImportSrv imprService = new FichierImportSrv();
                // Each generator reads a fixed position in this list: 0 for residents, 2 for
                // complementary variables, 3 for minutes, 4 for real ETP and 5 for calculated ETP.
                // A shorter list raises an index exception after the empty file has been created.
                List<FichierImport> listeFichiers = imprService.RecupererFichierImporter();

                if (listeFichiers[0].ImportOK)
                {
                    QuateviaList<Resident> listeResident = this._residSrv.ObtenirListeResident();

                    foreach (Resident resid in listeResident)
                    {
                        ligne = new StringBuilder();
                        ligne.Append(resid.NumANO + "\t");
                        ligne.Append(resid.Id + "\t");
                        ligne.Append(resid.NumRA3);
                        fichierRes.WriteLine(ligne.ToString());
                    }

                    // The list is emptied only after every line has been written.
                    listeResident.Clear();
                    listeResident = null;
                }
            }
            finally
            {
                if (fichierRes != null)
                    fichierRes.Close();
            }
        }

        /// <summary>
        /// Same pattern as the resident file, gated on import entry 3. Each minute record gives
        /// five tab-separated columns: anonymous number, staff type, activity type, minutes and
        /// resident count.
        /// </summary>
        public void GenererFichierSortieMinutes()
        {
            StreamWriter fichierMin = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier des minutes
                string cheminFichier = this._minuteSrv.NomFicSortie;

                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                fichierMin = new StreamWriter(cheminFichier, false, Encoding.Default);

                //Ajout du contenu s'il y a des informations
                FichierImportSrv imprService = new FichierImportSrv();
                List<FichierImport> listeFichiers = imprService.RecupererFichierImporter();

                // When this import did not succeed, the file stays empty but still exists, which
                // passes the caller's check.
                if (listeFichiers[3].ImportOK)
                {
                    List<Minute> listeMin = this._minuteSrv.ObtenirListeMinutes();

                    foreach (Minute min in listeMin)
                    {
                        ligne = new StringBuilder();
                        ligne.Append(min.NumAnonyme + "\t");
                        ligne.Append(min.TypePersonnel + "\t");
                        ligne.Append(min.TypeActivite + "\t");
                        ligne.Append(min.NbMinute + "\t");
                        ligne.Append(min.NbResident);

                        fichierMin.WriteLine(ligne.ToString());
                    }

                    listeMin.Clear();
                    listeMin = null;
                }
            }
            finally
            {
                if (fichierMin != null)
                    fichierMin.Close();
            }
        }

        //Génération du fichier des ETP réels
        public void GenererFichierSortieETPReel()
        {
            // Gated on import entry 4. Each real ETP record gives five columns: staff type,
            // salaried, external, subcontracted and total.
            StreamWriter fichierETPReel = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier des ETP réels
                string cheminFichier = this._etpReelSrv.NomFicSortie;

                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                fichierETPReel = new StreamWriter(cheminFichier, false, Encoding.Default);

                //Ajout du contenu s'il y a des informations
                FichierImportSrv imprService = new FichierImportSrv();
                List<FichierImport> listeFichiers = imprService.RecupererFichierImporter();
                if (listeFichiers[4].ImportOK)
                {
                    List<ETPReel> listeETPReel = this._etpReelSrv.ObtenirListeETP();

                    foreach (ETPReel etp in listeETPReel)
                    {
                        ligne = new StringBuilder();
                        ligne.Append(etp.TypePersonnel + "\t");
                        ligne.Append(etp.NbSalarie + "\t");
                        ligne.Append(etp.NbExterne + "\t");
                        ligne.Append(etp.NbSousTrait + "\t");
                        ligne.Append(etp.NbTot);

                        fichierETPReel.WriteLine(ligne.ToString());
                    }

                    listeETPReel.Clear();
                    listeETPReel = null;
                }
            }
            finally
            {
                if (fichierETPReel != null)
                    fichierETPReel.Close();
            }
        }

        //Génération du fichier des ETP calculés
        public void GenererFichierSortieETPCalc()
        {
            // Gated on import entry 5. Each calculated ETP record gives six columns: activity
            // type, three staff counts, total minutes and total ETP.
            StreamWriter fichierETPCalc = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier des ETP calculés
                string cheminFichier = this._etpCalcSrv.NomFicSortie;

                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                fichierETPCalc = new StreamWriter(cheminFichier, false, Encoding.Default);

                //Ajout du contenu s'il y a des informations
                FichierImportSrv imprService = new FichierImportSrv();
                List<FichierImport> listeFichiers = imprService.RecupererFichierImporter();
                if (listeFichiers[5].ImportOK)
                {
                    List<ETPCalc> listeETPCalc = this._etpCalcSrv.ObtenirListeETP();

                    foreach (ETPCalc etp in listeETPCalc)
                    {
                        ligne = new StringBuilder();
                        ligne.Append(etp.TypeActivite + "\t");
                        ligne.Append(etp.Ide + "\t");
                        ligne.Append(etp.Asamp + "\t");
                        ligne.Append(etp.Ash + "\t");
                        ligne.Append(etp.NbTotMin + "\t");
                        ligne.Append(etp.NbTotEtp);

                        fichierETPCalc.WriteLine(ligne.ToString());
                    }

                    listeETPCalc.Clear();
                    listeETPCalc = null;
                }
            }
            finally
            {
                if (fichierETPCalc != null)
                    fichierETPCalc.Close();
            }
        }

        //Génération du fichier des variables complémentaires
        public void GenererFichierSortieVarCompl()
        {
            // Gated on import entry 2. Each record writes 26 values, every one followed by a tab,
            // so each line ends with a tab, unlike the other files.
            StreamWriter fichierVarCompl = null;
            StringBuilder ligne = new StringBuilder();
            try
            {
                //Ecrasement du fichier des variables complémentaires
                string cheminFichier = this._varCompSrv.NomFicSortie;

                if (File.Exists(cheminFichier))
                    File.Delete(cheminFichier);

                fichierVarCompl = new StreamWriter(cheminFichier, false, Encoding.Default);

                //Ajout du contenu s'il y a des informations
                FichierImportSrv imprService = new FichierImportSrv();
                List<FichierImport> listeFichiers = imprService.RecupererFichierImporter();
                if (listeFichiers[2].ImportOK)
                {
                    List<VariableCompl> listeVarCompl = this._varCompSrv.ObtenirListeVarCompl();

                    foreach (VariableCompl var in listeVarCompl)
                    {
                        ligne = new StringBuilder();
                        ligne.Append(var.NumAnonyme + "\t");
                        ligne.Append(var.TypeHebergement + "\t");
                        ligne.Append(var.TypePriseEnCharge + "\t");
                        ligne.Append(var.AutrePriseEnCharge + "\t");
                        ligne.Append(var.T2AuLongCours + "\t");
                        ligne.Append(var.HospitPlus48 + "\t");
                        ligne.Append(var.HospitPrevue + "\t");
                        ligne.Append(var.RecoursSeanceKine + "\t");
                        ligne.Append(var.RecoursSeancePsycho + "\t");
                        ligne.Append(var.RecoursSeanceErgo + "\t");
                        ligne.Append(var.AlimentationSpec + "\t");
                        ligne.Append(var.HADTrim + "\t");
                        ligne.Append(var.HADAssistanceResp + "\t");
                        ligne.Append(var.HADNutritionParentérale + "\t");
                        ligne.Append(var.HADTraitIntra + "\t");
                        ligne.Append(var.HADSoinsPalliatifs + "\t");
                        ligne.Append(var.HADChimio + "\t");
                        ligne.Append(var.HADNutritionEntérale + "\t");
                        ligne.Append(var.HADPriseEnChargeDouleur + "\t");
                        ligne.Append(var.HADAutresTraitements + "\t");
                        ligne.Append(var.HADPansements + "\t");
                        ligne.Append(var.HADRééducOrtho + "\t");
                        ligne.Append(var.HADRééducNeuro + "\t");

                        ligne.Append(var.HADSoinsNursing + "\t");
                        ligne.Append(var.HADTransfusion + "\t");
                        ligne.Append(var.HADSurveillanceAplasie + "\t");


                        // One line per record; the value order above is the column order in the
                        // file.
                        fichierVarCompl.WriteLine(ligne.ToString());
                    }

                    listeVarCompl.Clear();
                    listeVarCompl = null;
                }
            }
            finally
            {
                if (fichierVarCompl != null)
                    fichierVarCompl.Close();
            }
        }

        /// <summary>
        /// Méthode de génération de tous les fichiers de sortie
        /// </summary>
        private void GenererFichiersSortie()
        {
            //Récupération des chemins de fichiers

            string nomFichierSynthese = Etat.EtabEnCours.RepExportFicSortie + @"\SY.P";
            // Both paths sit in the current establishment's export folder. The SY.P summary file
            // and this version file are the last two entries of the cached list.
            string cheminFichierVerRamsece = Etat.EtabEnCours.RepExportFicSortie + @"\verRamsece.txt";
            
            try
            {
                // Sets the control's cursor; when called from a button handler, that handler's
                // finally resets it again afterwards.
                this.Cursor = Cursors.WaitCursor;

                //Génération du fichier e-pop Etablissement (Ets !)
                GenererFichierSortieStructure();
                // After each writer, the file must exist or the generation stops with an error.
                // The same user message is used for every check.
                if (!File.Exists(this._etabSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Génération du / des fichier(s) e-pop Resident : 
                GenererFichierSortieResident();
                if (!File.Exists(this._residSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                // These two files are only checked here, never written. They must already be at
                // their service's output paths, otherwise generation stops before the minutes
                // file.
                if (!File.Exists(this._aggirPathos_Srv.NomFicSortiePathos))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");
                if (!File.Exists(this._aggirPathos_Srv.nomFicSortieANO))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Génération du du fichier e-pop Minute :
                GenererFichierSortieMinutes();
                if (!File.Exists(this._minuteSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Génération du / des fichier(s) e-pop ETP Reel :
                GenererFichierSortieETPReel();
                if (!File.Exists(this._etpReelSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Génération du / des fichier(s) e-pop ETP Calc :
                GenererFichierSortieETPCalc();
                if (!File.Exists(this._etpCalcSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Le fichier des variables complémentaires
                GenererFichierSortieVarCompl();
                if (!File.Exists(this._varCompSrv.NomFicSortie))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                //Le fichier de ver Ramsece
                GenererFichierVerRamsece(cheminFichierVerRamsece, this._signatureLogiciel);

                //Comme on va le générer dans le même dossier, on supprime avant s'il existe déjà (pas d'exception+)
                if (File.Exists(nomFichierSynthese))
                {
                    // Deleting first means the existence check below passes only if
                    // GenererFichierSynthese writes a new file, not because of a leftover one. The
                    // version file just written has no such check; a write failure there surfaces
                    // as an exception instead.
                    File.Delete(nomFichierSynthese);
                }
                
            // Génération du fichier de synthese a partir du fichier de synthese généré précédement lors de la synthese
                FichierSortieSrv fSortieService = new FichierSortieSrv();  
                // Reads the "SY" file from the same folder and writes the "SY.P" summary next to
                // it.
                fSortieService.GenererFichierSynthese(Etat.EtabEnCours.RepExportFicSortie + @"\SY", nomFichierSynthese);


                // Last check: without the new summary file, no list is built.
                if (!File.Exists(nomFichierSynthese))
                    throw new QuateviaException("Un problème est survenu lors de la génération du fichier de synthèse." + "\nVous pouvez contacter le centre d'assistance hotline PMSI", "Génération des fichiers de sortie");

                

                //On a généré / créé les fichiers avec succès (ou généré des exceptions)

                //on met à jour la liste.. utilisée dans la méthode d'envoi
                this._listeFichiersEpop = new ArrayList();
                // Reached only when every step succeeded. The ten paths keep this fixed order,
                // which differs from the generation order since variables come before the two ETP
                // files, and both the send and archive calls receive them as is.
                this._listeFichiersEpop.Add(this._etabSrv.NomFicSortie);
                this._listeFichiersEpop.Add(this._residSrv.NomFicSortie);
                this._listeFichiersEpop.Add(this._aggirPathos_Srv.NomFicSortiePathos);
                this._listeFichiersEpop.Add(this._aggirPathos_Srv.nomFicSortieANO);
                this._listeFichiersEpop.Add(this._minuteSrv.NomFicSortie);
                this._listeFichiersEpop.Add(this._varCompSrv.NomFicSortie);
                this._listeFichiersEpop.Add(this._etpReelSrv.NomFicSortie);
                this._listeFichiersEpop.Add(this._etpCalcSrv.NomFicSortie);
                this._listeFichiersEpop.Add(nomFichierSynthese);
                this._listeFichiersEpop.Add(cheminFichierVerRamsece);

            }
            catch (Exception exc)
            {
                // Clearing the cache means a partial list never survives a failure; the exception
                // is rethrown for the calling handler to display.
                this._listeFichiersEpop = null;
                throw exc;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// File.Create creates the file or empties an existing one, and the handle is closed at
        /// once; the same path is returned so the call can be used inline.
        /// </summary>
        private string creeFichierVide(string sNomFichier)
        {
            File.Create(sNomFichier).Close();
            return sNomFichier;

        }

        /// <summary>
        /// Deletes every file directly inside the folder; subfolders are left alone. GetFiles runs
        /// outside the try, so a missing folder throws from there.
        /// </summary>
        private void Clean_Dossier(string sDir)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(sDir);
            FileInfo[] dirList = dirInfo.GetFiles();

            try
            {
                // A failed delete stops the loop, and files already deleted stay deleted.
                for (int i = 0; i < dirList.Length; i++)
                {
                    dirList[i].Delete();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }

        /// <summary>
        /// Overwrites the version file with a pipe-separated header line followed by one
        /// tab-separated data line, then returns the path it was given. The signature argument
        /// comes from the value fetched in Load.
        /// </summary>
        public string GenererFichierVerRamsece(string nomfichier, string edSignatureApp)
        {
            StreamWriter fichierVerRamsece = null;
            try
            {
                VerRamsece objVerEnCours = this._verSrv.ChargerVerRamsece();
                fichierVerRamsece = new StreamWriter(nomfichier, false, Encoding.Default);
                fichierVerRamsece.WriteLine("ncVersionLogiciel||Signature_Appli|Duree | Deb | Fin | VarComp | Minute | EtpReel | EtpCalc");
                string ligne = string.Empty;
                // Fields in order: the application's ProductVersion, the signature, the number of
                // collection days, start and end dates in the current culture's short date format,
                // then the four file versions.
                ligne = System.Windows.Forms.Application.ProductVersion + "\t" + edSignatureApp + "\t" + objVerEnCours.NbJourRecueil + "\t" + objVerEnCours.DateDebRecueil.ToShortDateString() + "\t" + objVerEnCours.DateFinRecueil.ToShortDateString() + "\t" + objVerEnCours.VerFicVarComp + "\t" + objVerEnCours.VerFicMin + "\t" + objVerEnCours.VerFicEtpReel + "\t" + objVerEnCours.VerFicEtpCal;
                fichierVerRamsece.WriteLine(ligne);
            }
            catch (Exception exc)
            {
                // The exception is passed on to GenererFichiersSortie, which clears the cached
                // list; the finally still closes the writer.
                throw exc;
            }
            finally
            {
                if (fichierVerRamsece != null)
                    fichierVerRamsece.Close();
            }

            return nomfichier;
        }

        #endregion Les méthodes de génération des fichiers de sortie

        /// <summary>
        /// Opens the transmission platform's login page through the shell, which hands the address
        /// to the default browser.
        /// </summary>
        private void lnkPlateforme_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://rssp-has-sante.fr/Register/Account/Login.aspx");
        }
    }
}
