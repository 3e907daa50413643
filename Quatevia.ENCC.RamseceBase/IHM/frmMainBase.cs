using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ePMSI;
using Quatevia.ePMSI.ePmsiInfo;
using System.Configuration;
using Quatevia.Outils.ParamRep;
using Quatevia.Outils.Forms;
using System.IO;

using Quatevia.ENCC.RamseceBase.COMMON;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Globalization;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// Formulaire d'accueil du logiciel appli QUATEVIA-ENC
    /// </summary>
    public partial class frmMainBase : frmBase
    {
        //Variables de classe
        EtablissementSrv _srvIdentification;
        ParamSrv _srvParam;
        ParamRepertoire _paramRep;
        string _menuXML;

        /// <summary>
        /// Constructeur sans paramêtres, utilisé par les designers
        /// </summary>
        public frmMainBase()
        {
            InitializeComponent();
            _paramRep = new ParamRepertoire();
        }

        /// <summary>
        /// Constructeur avec paramêtres
        /// </summary>
        /// <param name="menuXML">Fichier XML décrivant le menu du logiciel</param>
        public frmMainBase(string menuXML)
        {
            InitializeComponent();

            _menuXML = menuXML;

            if (Etat.ChampPMSI == DOMAINE.champPMSI.SSR)
            {
                manuelEnqueteToolStripMenuItem.Visible = true;
            }
            else
            {
                manuelEnqueteToolStripMenuItem.Visible = false;
            }

            _paramRep = new ParamRepertoire();

            // The control file name is the configured prefix followed by Etat.NOM_BD; the same
            // name is rebuilt just below to test for its presence.
            ParamRepertoire.FichierVerifPresence = ConfigurationManager.AppSettings["quatevia.encc.fichier-controle"] + Etat.NOM_BD;

            // No control file in the default work directory is treated as a first run: stored
            // settings are reset and default work and backup folders are saved.
            if (!File.Exists(Etat.RepTravailDefaut + ConfigurationManager.AppSettings["quatevia.encc.fichier-controle"] + Etat.NOM_BD))
            {
                //Recharger les paramètres enregistrés
                Quatevia.Outils.ParamRep.Properties.Settings.Default.Reset();
                //Déclarer paramètres dans le db ParamStockage
                new ParamRepertoire(Etat.RepTravailDefaut, ConfigurationManager.AppSettings["quatevia.encc.fichier-controle"] + Etat.NOM_BD, Etat.RepTravailDefaut + "sauvegardes");
                ParamRepertoire.SaveParamRepertoire(Etat.RepTravailDefaut, Etat.RepTravailDefaut + "sauvegardes", "");
            }
            else if (System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Major == Etat.ANNEE_EN_COURS)
            {
                //Pour les paramêtres répertoire, il est nécessaire de forcer la copie 
                //depuis la version précédente en raison d'un bug dans le framework's
                if (Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail == "")
                {
                    // An empty setting after an upgrade takes the value stored by the previous
                    // settings version when there is one, else the default work directory; Save
                    // persists it for later runs. This only runs when the entry assembly major
                    // version equals Etat.ANNEE_EN_COURS.
                    object previousVersion = Quatevia.Outils.ParamRep.Properties.Settings.Default.GetPreviousVersion("RepertoireTravail");
                    if (previousVersion != null && previousVersion.ToString() != String.Empty)
                    {
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail = previousVersion.ToString();
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.Save();
                    }
                    else
                    {
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail = Etat.RepTravailDefaut;
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.Save();
                    }
                }

                if (Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireSauvegarde == "")
                {
                    object previousVersion = Quatevia.Outils.ParamRep.Properties.Settings.Default.GetPreviousVersion("RepertoireSauvegarde");
                    if (previousVersion != null && previousVersion.ToString() != String.Empty)
                    {
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireSauvegarde = previousVersion.ToString();
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.Save();
                    }
                    else
                    {
                        // The backup fallback is built from RepertoireTravail, which the block
                        // above has already filled, so the work directory must be settled first.
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireSauvegarde = Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail + "sauvegardes";
                        Quatevia.Outils.ParamRep.Properties.Settings.Default.Save();
                    }
                }
            }

            //Déclarer Répertoires Travail et Sauvegarde - ordre important !!!
            if (!string.IsNullOrEmpty(Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail))
            {
                // An empty setting leaves the path Etat already holds unchanged.
                Etat.CheminTravail = Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireTravail;
            }

            if (!string.IsNullOrEmpty(Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireSauvegarde))
            {
                Etat.CheminSauvegarde = Quatevia.Outils.ParamRep.Properties.Settings.Default.RepertoireSauvegarde;
            }

            //vérifier existance répertoire dossier travail
            if (!Directory.Exists(Etat.CheminTravail))
            {
                // If the work directory cannot be created, the default one is used and defaults
                // for both folders are saved, so the next start does not fail the same way.
                try { Directory.CreateDirectory(Etat.CheminTravail); }
                catch (Exception)
                {
                    MessageQuatevia.MessageError("Problème d'accès au répertoire suivant :",
                        "Répertoire : " + Etat.CheminTravail + "\n" +
                        "Le répertoire automatique sera utilisé : " + Etat.RepTravailDefaut);
                    Etat.CheminTravail = Etat.RepTravailDefaut;
                    ParamRepertoire.SaveParamRepertoire(Etat.RepTravailDefaut, Etat.RepTravailDefaut + "sauvegardes", "");
                }
            }

            //Déclarer évènements frmMain public static
            Etat.EventInit = new Etat.RoutineInitBase(InitBaseEtab);
            // Etat keeps delegates to these instance methods, so calls made through Etat act on
            // this form.
            Etat.EventRechargeMenu = new Etat.RoutineRechargeMenu(RechargerMenu);

            //Forcer le caractère régionnal au point
            CultureInfo _culture = (CultureInfo)Application.CurrentCulture.Clone();
            // Only the decimal separator is forced to '.', and the other culture settings are
            // kept. The clone is needed because the current culture object may be read-only.
            _culture.NumberFormat.NumberDecimalSeparator = ".";
            Application.CurrentCulture = _culture;
        }

        /// <summary>
        /// Evènement de chargement du formulaire
        /// </summary>
        /// <param name="sender">objet emetteur</param>
        /// <param name="e">evt load</param>
        private void frmMainBase_Load(object sender, EventArgs e)
        {
            try
            {
                // The user lock is taken before the establishment and menu are loaded.
                GererVerrouUtilisateur(true);

                _srvIdentification = new EtablissementSrv();
                Etat.EtabEnCours = _srvIdentification.RecupererEtabEnCours();

                // No stored establishment: an empty one is used so that MAJ_InfoTitre can build
                // the title without a null reference.
                if (Etat.EtabEnCours == null)
                {
                    Etat.EtabEnCours = new DOMAINE.Etablissement();
                }

                // Order: menu, then the overridable base initialisation, then the title, which
                // reads EtabEnCours.
                RechargerMenu();

                InitBaseEtab();


                MAJ_InfoTitre();

                //Récupérer version programme dispo
                Task t = new Task(() =>
                {
                    ControlerVersionDispo(null);
                });

                // The version check runs on a thread-pool task so a slow or unreachable web
                // service does not hold up startup. Its errors are swallowed inside
                // ControlerVersionDispo.
                t.Start();
            }
            catch (Exception except)
            {
                AfficherErreur(except);
            }
        }

        /// <summary>
        /// Vérifier version dispo
        /// </summary>
        public void ControlerVersionDispo(int? periode)
        {
            try
            {
                //récupérer la version du programme en fonction de la version assembly entry et contole du numéro de build
                Version versionProg = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

                //créer un objet de type GetVersions (controle versions dispo pour EPMSI)
                GetVersions gv = new GetVersions(
                    "http://versions.example/BASKETService/Basket.asmx",
                    EnumParamEpmsi.StatutEtab.PUBLIC,
                    EnumParamEpmsi.ChampPMSI.NONDEFINI,
                    Etat.ANNEE_EN_COURS,
                    periode);

                //créer un Basket juste pour avoir les paramêtres de connexion epops/epmsi(internet/http)
                EPOPClientConfiguration epopProxyConfig = new EPOPClientConfiguration();
                epopProxyConfig.LoadFromFile();
                Basket b = new Basket(string.Empty);

                //tester la connexion
                if (epopProxyConfig.DirectConnect)
                    b.Connect(epopProxyConfig.EpmsiURL, epopProxyConfig.EpmsiUser, epopProxyConfig.EpmsiPassword, epopProxyConfig.UseProxy, epopProxyConfig.ProxyHost, epopProxyConfig.ProxyPort, epopProxyConfig.UseProxyAutentification, epopProxyConfig.ProxyUser, epopProxyConfig.ProxyPassword);
                else
                    b.Connect(epopProxyConfig.EpopServerIP, epopProxyConfig.EpopServerPort, epopProxyConfig.EpmsiUser, epopProxyConfig.EpmsiPassword, epopProxyConfig.EncryptTransmission);

                // The result of TestURL is not used; any exception here ends the check through the
                // silent catch below.
                b.Transmitter.TestURL();

                //Si proxy Epmsi<->Internet
                if (epopProxyConfig.UseProxy)
                    gv.Proxy = Quatevia.ePMSI.Tools.Library.CreateProxy(epopProxyConfig.UseProxy, epopProxyConfig.ProxyHost, epopProxyConfig.ProxyPort, epopProxyConfig.UseProxyAutentification, epopProxyConfig.ProxyUser, epopProxyConfig.ProxyPassword);

                //Récupérer les versions du service web
                List<VersionLogiciel> listOVerProg = gv.ListeVersionsLogiciel;

                // An empty list gives nothing to compare, so no message is shown. The last entry
                // is taken as the latest available version.
                if (listOVerProg.Count > 0)
                {
                    //récupérer la dernière version dispo (pour controle )
                    VersionLogiciel verDispo = listOVerProg[listOVerProg.Count - 1];

                    //Récupérer numéro version dispo
                    Version versionDispo = new Version(System.Text.RegularExpressions.Regex.Replace(verDispo.Version, @"[^0-9\.]", ""));

                    //si doublon de version dispo 19.1.7.4557 et 19.1.7 alors on prend la première
                    bool isDoublon = false;
                    foreach (VersionLogiciel verProg in listOVerProg)
                    {
                        Version _verProg = new Version(System.Text.RegularExpressions.Regex.Replace(verProg.Version, @"[^0-9\.]", ""));
                        if (_verProg.ToString().Split(new char[] { '.' }).Length == 3)
                        {
                            _verProg = new Version(System.Text.RegularExpressions.Regex.Replace(verProg.Version, @"[^0-9\.]", "") + ".0");
                        }

                        // Any listed version equal to the running one suppresses the message, even
                        // if a later entry is newer.
                        if (versionProg == _verProg)
                        { isDoublon = true; }
                    }

                    //message pour version dispo en favorisant version allongé ex : 6.0.1.13031 -- 6.0.1
                    if (versionProg < versionDispo && !isDoublon)
                    {
                        // The message appears only when the running version is older than the last
                        // listed one and is not itself listed.
                        string titreFenêtreMessage = "Quatevia - Encc info";
                        if (MessageBox.Show(
                            "Une nouvelle version du logiciel ENCC est disponible." +
                                "\nVersion courante : " + verDispo.Version
                                 + ((periode == null) ? "" : "\nNouvelle version pour trimestre "
                                 + periode)
                                 + "\nVeuillez télécharger la nouvelle version pour plus d'informations :"
                                 + "\n\nhttps://telechargement.example/mes-recueils/encc",
                                 titreFenêtreMessage,
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            //Ouvrir la page de téléchargement... 
                            Process.Start("https://telechargement.example/mes-recueils/encc");
                            // This method runs on a background task, so Invoke moves Close onto
                            // the UI thread that owns the form.
                            this.Invoke(new MethodInvoker(this.Close));
                        }
                    }
                }
            }
            catch
            {
                //PASS les erreurs ne sont pas importante pour le fonctionnement de l'appli...
            }
        }

        /// <summary>
        /// Evènement de fermeture du formulaire
        /// </summary>
        /// <param name="sender">objet emetteur</param>
        /// <param name="e">evt FormClosed</param>
        private void frmMainBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Vider Util en cours dans db Param
            if (!Etat.ConflitUtilisateur)
            {
                // Skipped on a user conflict so that the other user's name stays recorded as the
                // lock holder.
                _srvParam.EnregistrerUtilEnCours("");
            }

            //fermer connexions db
            Etat.BaseMain.FermetureBase();
            // Both bases are closed after the lock has been released.
            Etat.BaseEtab.FermetureBase();
        }

        /// <summary>
        /// Evènement de fermeture du formulaire
        /// </summary>
        /// <param name="sender">objet emetteur</param>
        /// <param name="e">evt formclosing</param>
        private void frmMainBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Controle si modif base en cours
            if (Etat.ModifEnCours && !MessageQuatevia.MessageAsk(
                "Des enregistrements sont en cours dans la base d'établissement !",
                "Voulez vous arrêter le processus en cours ?"))
            {
                // Cancelling keeps the application open when the user declines to stop an ongoing
                // write to the establishment base.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Recharger le menu de l'application entiere
        /// </summary>
        public void RechargerMenu()
        {
            //créer ou recupérer l'instance
            TreeViewMenu tree = TreeViewMenu.GetInstance();
            // The tree instance is reconfigured in place on every reload.
            tree.FileName = _menuXML;
            //formatage du split conteneur pour accueillir le treevwmenu...
            spcLogiciel.Dock = DockStyle.Fill;
            // The tree sits in Panel1 and shows its screens in Panel2.
            tree.ContainerCible = spcLogiciel.Panel2;
            tree.Dock = DockStyle.Fill;
            spcLogiciel.Panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            tree.RechargerTreeView();

            spcLogiciel.Panel1.Controls.Add(tree);
            tree.GererAffichageMenu();
        }

        #region Méthodes fonctionnelles applicatives

        /// <summary>
        /// Mettre à jour les infos du titre de l'appli
        /// </summary>
        public void MAJ_InfoTitre()
        {
            //Titre du logiciel
            string titre = Application.ProductName.ToUpper() + " - V" + Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf("."));
            // Example: version 19.1.7.4557 shows as "V19.1.7". The title then adds FINESS, name
            // and quarter of EtabEnCours, which must not be null here.
            titre = titre + " - " + Etat.EtabEnCours.FINESS_Geo + " - " + Etat.EtabEnCours.RaisonSociale + " - " + Etat.EtabEnCours.TrimestreAffichage;
            this.Text = titre;
        }

        /// <summary>
        /// Ouvrir le formulaire de paramétrage
        /// </summary>
        public void OuvrirParametrage()
        {
            // Reuses the menu handler; its arguments are not read.
            paramétrageToolStripMenuItem_Click(this, null);
        }

        private void GererVerrouUtilisateur(Boolean deverouillageAutorise)
        {
            string utilisateur = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            _srvParam = new ParamSrv();

            //controler si utilisateur en cours dans la base (impossible d'avoir l'évenement fermeture sur les 
            //instances trop rapides)
            string utCourant = _srvParam.ObtenirUtilEnCours();

            // An empty stored name means nobody holds the lock, and the same user reopening simply
            // takes it again. On a conflict, the flag stops FormClosed from clearing the other
            // user's name.
            if (utCourant != "" && utilisateur != utCourant)
            {
                string message = "L'utilisateur [" + utCourant + "] utilise déjà ce logiciel le dossier de travail suivant : " + Etat.CheminTravail + ConfigurationManager.AppSettings["quatevia.encc.fichier-controle"];
                MessageQuatevia.MessageInfo(
                    "Un autre utilisateur est actuellement connecté à l'application !", message);

                Etat.ConflitUtilisateur = true;
                this.Close();
            }
            else
            {
                _srvParam.EnregistrerUtilEnCours(utilisateur);
            }
        }
        #endregion Méthodes Fonctionnelles Applicatives

        #region Gestion des événements

        /// <summary>
        /// Fermer le logiciel
        /// </summary>
        /// <param name="sender">objet emetteur</param>
        /// <param name="e">evt click du menu</param>
        private void fermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmAPropos ap = new frmAPropos();
                try
                {
                    // Any failure while computing the signature is wrapped in QuateviaException
                    // and reported by AfficherErreur below. The dialog is then not shown.
                    string envPmsi = new ParamSrv().ObtenirEnvironnementPMSI();
                    ap.SignatureApplication = this.CalcCtlVersion(envPmsi);
                }
                catch (Exception exp)
                {
                    throw new QuateviaException(exp, "");
                }

                //récupérer la signature EPOP du service basket
                ap.SignatureEPop = Basket.CalculateEpopSigning();

                ap.ShowDialog();
            }
            catch (Exception exc)
            {
                AfficherErreur(exc);
            }
        }

        private void manuelDutilisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileInfo file = new FileInfo(Application.ExecutablePath);
            // The manual file name comes from the config key and is resolved next to the
            // executable. Nothing happens if the file is missing.
            string nomFichier = file.DirectoryName + "\\" + ConfigurationManager.AppSettings["quatevia.encc.docs"];
            if (File.Exists(nomFichier))
            {
                Process.Start(nomFichier);
            }
        }

        private void manuelEnqueteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileInfo file = new FileInfo(Application.ExecutablePath);
            // The file name is fixed and resolved beside the executable. Nothing happens when it
            // is absent.
            string nomFichier = file.DirectoryName + "\\procedure-enquete-SSR.pdf";
            if (File.Exists(nomFichier))
            {
                Process.Start(nomFichier);
            }
        }

        /// <summary>
        /// Ouvrir paramètres application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramétrageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Registers this form's handler as ParamRepertoire's save callback before frmParam
                // opens.
                ParamRepertoire.MethodeDelegEnregistrer = new ParamRepertoire.DelegEnregistrer(EnregistrerModifRepertoire);
                frmParam frm = new frmParam();
                frm.ShowDialog();
            }
            catch (Exception exp)
            {
                AfficherErreur(exp);
            }
        }

        /// <summary>
        /// Evènement de modification des répertoires du logiciel, réinitialise l'appli
        /// </summary>
        private void EnregistrerModifRepertoire()
        {
            // Only a changed work directory triggers a reset. In order: release the lock, point
            // Etat at the new path, rebuild both bases, take the lock again, reload the menu
            // controls, re-read the establishment and refresh the title.
            if (Etat.CheminTravail != _paramRep.RepertoireTravail)
            {
                //Vider Util en cours dans db Param
                _srvParam.EnregistrerUtilEnCours("");
                Etat.CheminTravail = _paramRep.RepertoireTravail;

                Etat.BaseMain = null;
                Etat.BaseMain.CreationBase();

                Etat.EtabEnCours = null;
                Etat.BaseEtab.CreationBase();

                GererVerrouUtilisateur(false);

                TreeViewMenu.GetInstance().RechargerUserControle();

                Etat.EtabEnCours = _srvIdentification.RecupererEtabEnCours();

                MAJ_InfoTitre();
            }
        }
        #endregion Gestion des événements
    }
}
