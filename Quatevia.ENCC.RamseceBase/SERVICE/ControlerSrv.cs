using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using System.Data;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Text.RegularExpressions;
using System.Xml;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Service fournissant des methodes de controle
    /// </summary>
    public class ControlerSrv
    {
        public string ErreursLigneEncours;
        protected bool GererErreursDataSetControl;

        private dsControle _datasetRapport;
        protected string _repFichiers;

        public dsControle DatasetRapport
        {
            get { return _datasetRapport; }
            set { _datasetRapport = value; }
        }

        public string RepFichiers
        {
            get { return _repFichiers; }
            set { _repFichiers = value; }
        }

        public ControlerSrv()
        {
            ErreursLigneEncours = "";
            _datasetRapport = new dsControle();
            // The files directory is taken from the current establishment when the object is
            // built. It only changes afterwards if RepFichiers is set.
            _repFichiers = Etat.EtabEnCours.CheminFichiers;
        }

        /// <summary>
        /// <b>controleformat</b> indique si la ligne du fichier CCAM
        /// </summary>
        public bool controleformat(string ligne, int longueur)
        {
            bool resultat = true;
            try
            {
                // The length must be exact: a longer line fails just as a shorter one does. A null
                // line throws and comes back as a QuateviaException.
                if (ligne.Length != longueur)
                {
                    resultat = false;
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleFormat");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controleSeparateur</b> indique si la ligne du fichier CCAM soumis au controle a les separateurs de champs tous au meme endroit.
        /// </summary>
        /// <param name="ligne">ligne passée à la méthode</param>
        public bool controledelimiteur(string ligne)
        {
            bool resultat = true;
            try
            {
                // Only the presence of at least one ';' is tested, not its position.
                if (ligne.IndexOf(";") < 0)
                {
                    resultat = false;
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleDelimiteur");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controleNombreChamp</b> verifie que le champ délimitateur est utilisé le bon nombre de fois.
        /// </summary>
        /// <param name="ligne">ligne du fichier soumis au controle</param>
        /// <param name="nombrechamp">nombre de champ attendu dans le fichier soumis au controle</param>
        /// <returns>true si le nombre de champs est correct</returns>
        public bool controleNombreChamp(string ligne, int nombrechamp)
        {
            bool resultat = true;
            try
            {
                // Split gives one more element than there are ';', so "a;b;c" counts 3 fields and
                // an empty line counts 1. Empty fields between consecutive separators are counted
                // too.
                if (ligne.Split(new char[] { ';' }).Length != nombrechamp)
                {
                    resultat = false;
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleNombreChamp");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controlechamp</b> indique si le champ soumis au contrôle a le bon format
        /// </summary>
        /// <param name="champ">champ contenant l'information et l'expression reguliere correspondante</param>
        /// <returns>true si le champ a le bon format</returns>
        public bool controlechamp(ChampFormat champ)
        {
            bool resultat = true;
            try
            {
                // Regex.IsMatch succeeds on a match anywhere in the value. The whole field is
                // therefore only enforced when champ.Controle is anchored with ^ and $.
                if (!Regex.IsMatch(champ.Valeur.ToString(), champ.Controle))
                {
                    resultat = false;
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleChamp");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controletousChamps</b> collecte tous les champs contenues
        /// dans le fichier PMSI et verifie leur format
        /// </summary>
        /// <param name="format">format à controler</param>
        /// <param name="ligne">contenue du ligne</param>
        public bool controletousChamps(Format format, string ligne)
        {
            bool resultat = true;
            try
            {
                // Pour chaque champ de tous les format controle les champs
                foreach (ChampFormat champ in format.ChampFormat)
                {

                    // Every field is tested even after a failure, so the result only says whether
                    // all of them passed. A line shorter than Position + Longueur makes Substring
                    // throw, which surfaces as a QuateviaException rather than as false.
                    if (!Regex.IsMatch(ligne.Substring(champ.Position, champ.Longueur), champ.Controle))
                    {
                        resultat = false;
                    }
                }

            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleTousChamps");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controlDate</b> indique si la date est correctement construite au format jj/mm/aaaa
        /// </summary>
        /// <param name="date">date sous la forme jjmmaaaa</param>
        public bool controlDate(string date)
        {
            bool retour = false;

            try
            {
                try
                {
                    if (date.Trim().Length == 8)
                    {
                        // "jjmmaaaa" is rebuilt as "jj/mm/aaaa". DateTime.Parse uses the current
                        // culture, so whether the first two digits are read as the day depends on
                        // it. A null value, or a day that does not exist such as the 31st of
                        // February, lands in the inner catch and gives false.
                        DateTime.Parse(date.Substring(0, 2) + "/" + date.Substring(2, 2) + "/" + date.Substring(4, 4));
                        retour = true;
                    }
                }
                catch
                {
                    retour = false;
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur dans le processus controleDate");
            }

            return retour;
        }

        /// <summary>
        /// <b>controlDecimal</b> indique si le champ soumis au controle correspond à un décimal
        /// </summary>
        /// <param name="champ">représente la valeur du champ à contrôler</param>
        /// <returns>true si le champ est un décimal</returns>
        public bool controlDecimal(string champ)
        {
            bool retour = false;
            try
            {
                // A comma is refused outright, so "1,5" fails even under a culture that would read
                // it as a decimal.
                if (champ.Contains(","))
                {
                    return false;
                }

                decimal result;
                // TryParse uses the current culture and the default number styles, and empty text
                // gives false. A null value has already thrown at Contains and comes back as a
                // QuateviaException.
                retour = decimal.TryParse(champ, out result);
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur dans le processus controleDecimal");
            }

            return retour;
        }

        /// <summary>
        /// <b>controlInteger</b> indique si le champ soumis au contrôle est un entier.
        /// </summary>
        /// <param name="champ">champ contenant l'information</param>
        /// <returns>true si le champ est un entier</returns>
        public bool controlInteger(string champ)
        {
            bool retour = false;
            try
            {
                try
                {
                    // Convert.ToInt32 returns 0 for null, so a null field counts as an integer.
                    // Surrounding spaces are accepted. Values beyond the Int32 range and non-digit
                    // text give false.
                    Convert.ToInt32(champ);
                    retour = true;
                }
                catch
                {
                    retour = false;
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur dans le processus controleInteger");
            }

            return retour;
        }

        /// <summary>
        /// <b>controlFormatSa</b> indique si le champ est correct, au format XXX.XX ou XXXX.X ou XXX.XXXX.
        /// </summary>
        /// <param name="Sa">chaine à contrôler</param>
        public bool controlFormatSa(string Sa)
        {
            bool resultat = true;
            try
            {
                // The value passes only when it contains no '.'. A null value throws.
                if (Sa.Contains("."))
                {
                    resultat = false;
                }

            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controlFormatSa");
            }

            return resultat;
        }

        /// <summary>
        /// <b>controlChampNonNull</b> indique si un champ n'est pas vide.
        /// </summary>
        /// <param name="Champ">Chaine à traiter</param>
        /// <returns>true si le champ n'est pas vide</returns>
        public bool controlChampNonNull(string Champ)
        {
            bool resultat = true;
            try
            {
                // An empty value fails, but a value made only of spaces passes.
                if (string.IsNullOrEmpty(Champ))
                {
                    resultat = false;
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleChampNonNull");
            }

            return resultat;
        }

        /// <summary>
        /// <b>ControleDeuxDates</b> contrôle si la deuxième date est supérieure, inférieure ou égale à la première
        /// </summary>
        /// <param name="dt1">première date à contrôler</param>
        /// <param name="dt2">deuxième date à contrôler</param>
        /// <returns>retourne 0 si les 2 dates sont égales, 1 si la date 2 est supérieure ou non renseignée et 2 si la date 2 est inférieure.</returns>
        public int controleDeuxDates(DateTime dt1, DateTime dt2)
        {
            int retour = -1;
            try
            {
                // Order matters. The test for an unset second date (default DateTime) must stay
                // before the dt1 > dt2 test, or an unset dt2 would give 2. When both dates are
                // unset the result is 0.
                if (dt1 == dt2)
                {
                    retour = 0;
                }
                else if (dt1 < dt2)
                {
                    retour = 1;
                }
                else if (new DateTime() == dt2)
                {
                    retour = 1;
                }
                else if (dt1 > dt2)
                {
                    retour = 2;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retour;
        }

        /// <summary>
        /// <b>controleTaille</b> indique que la taille de la chaine est inférieur ou égale à 20.
        /// </summary>
        /// <param name="Sa">chaine à contrôler</param>
        /// <returns>true si la taille est inférieure ou égale à 20</returns>
        public bool controleTaille(string Sa)
        {
            bool resultat = true;
            try
            {
                // Exactly 20 characters still passes. A null value throws.
                if (Sa.Length > 20)
                {
                    resultat = false;
                }

            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus controleTaille");
            }

            return resultat;
        }

        /// <summary>
        /// <b>AjouterErreurDsControl</b> permet d'ajouter une erreur au dataset ds_Control
        /// </summary>
        /// <param name="dsctrl">dataset contenant l'ensemble des controles</param>
        /// <param name="CodeControle">code de l'erreur</param>
        /// <param name="LibControle">libellé de l'erreur</param>
        /// <param name="LigneEnErreur">valeur en erreur</param>
        /// <param name="Bloquant">type de la risque de l'erreur</param>
        public void AjouterErreurDsControl(dsControle dsctrl, string CodeControle, string LibControle, string LigneEnErreur, bool Bloquant, int numligne)
        {
            try
            {
                // The row goes into the dataset passed in, not into DatasetRapport.
                dsControle.ERREURRow NewRow = dsctrl.ERREUR.NewERREURRow();
                NewRow.CodeControle = CodeControle;
                NewRow.NomControle = LibControle;

                // Si ligne en erreur contient des caractères qui ne sont pas spécifiés en xml """
                // alors il génère une erreur. Pour éviter cela convertir la chaine avant de l'ajouter 
                // dans le dataset avec System.Xml.XmlConvert
                try { LigneEnErreur = XmlConvert.VerifyXmlChars(LigneEnErreur); }
                catch ( Exception ) { LigneEnErreur = "*** Impossible de lire la donnee ***"; }

                // The stored value carries the quotes, e.g. a line ab;cd is kept as "ab;cd".
                NewRow.Erreur = "\"" + LigneEnErreur + "\"";
                NewRow.Bloquant = Bloquant;
                NewRow.NumeroLigne = numligne;

                dsctrl.ERREUR.Rows.Add(NewRow);

                // On met à jour l'info sur le nombre d'erreur
                if (Bloquant)
                {
                    // These counters on FichierEnControl follow only the rows added through this
                    // method. EnregistrerDsControl passes them on to FichierImportSrv.
                    dsctrl.FichierEnControl.NbErreurB++;
                }
                else
                {
                    dsctrl.FichierEnControl.NbErreurNB++;
                }
            }
            catch (Exception e)
            {
                throw e; 
            }
        }

        /// <summary>
        /// <b>AjouterErreurDsControl</b> permet d'ajouter une erreur au dataset ds_Control
        /// </summary>
        /// <param name="dsctrl">dataset contenant l'ensemble des controles</param>
        /// <param name="CodeControle">code de l'erreur</param>
        /// <param name="LibControle">libellé de l'erreur</param>
        /// <param name="LigneEnErreur">valeur en erreur</param>
        /// <param name="Bloquant">type de la risque de l'erreur</param>
        public void AjouterErreurDsControl(ref dsControle dsctrl, string CodeControle, string LibControle, string LigneEnErreur, bool Bloquant, int numligne)
        {
            try
            {
                // Same body as the overload above; passing by ref changes nothing in what is done.
                dsControle.ERREURRow NewRow = dsctrl.ERREUR.NewERREURRow();
                NewRow.CodeControle = CodeControle;
                NewRow.NomControle = LibControle;

                // Si ligne en erreur contient des caractères qui ne sont pas spécifiés en xml
                //alors il génère une erreur. Pour éviter cela convertir la chaine avant de l'ajouter 
                // dans le dataset avec System.Xml.XmlConvert
                try { LigneEnErreur = XmlConvert.VerifyXmlChars(LigneEnErreur); }
                catch (Exception) { LigneEnErreur = "*** Impossible de lire la donnee ***"; }

                // Pour que la ligne en erreur ne modifie pas l'affichage dans l'etat d'erreur entourer la ligne de """
                NewRow.Erreur = "\"" + LigneEnErreur + "\"";
                NewRow.Bloquant = Bloquant;
                NewRow.NumeroLigne = numligne;

                dsctrl.ERREUR.Rows.Add(NewRow);

                // On met à jour l'info sur le nombre d'erreur
                if (Bloquant)
                    dsctrl.FichierEnControl.NbErreurB++;
                else
                    dsctrl.FichierEnControl.NbErreurNB++;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// <b>AjouterRapportDsControl</b>
        /// </summary>
        /// <param name="dsctrl">dataset contenant l'ensemble des donnees des rapports</param>
        /// <param name="rapport">contenu du rapport a rajouter</param>
        public void AjouterRapportDsControl(ref dsControle dsctrl, Rapport rapport)
        {
            try
            {
                dsControle.RAPPORTSRow NewRow = dsctrl.RAPPORTS.NewRAPPORTSRow();
                NewRow.NumRapport = rapport.NumRapport;
                NewRow.Description = rapport.Description;

                // On met la premiere colonne 
                NewRow.Col1Nom = rapport.DonneesRapport.Columns[0].Caption;

                if (rapport.DonneesRapport.Columns.Count > 1)
                    NewRow.Col2Nom = rapport.DonneesRapport.Columns[1].Caption;

                if (rapport.DonneesRapport.Columns.Count > 2)
                    NewRow.Col3Nom = rapport.DonneesRapport.Columns[2].Caption;

                if (rapport.DonneesRapport.Columns.Count > 3)
                    NewRow.Col4Nom = rapport.DonneesRapport.Columns[3].Caption;

                // Data rows are linked to this row only through CodeRapport, which is the value
                // GenererCSVStandard filters on.
                dsctrl.RAPPORTS.Rows.Add(NewRow);

                // On balaye les donnees du rapport
                foreach (DataRow ligne in rapport.DonneesRapport.Rows)
                {
                    dsControle.DATA_RAPPORTRow NewRowData = dsctrl.DATA_RAPPORT.NewDATA_RAPPORTRow();
                    NewRowData.CodeRapport = rapport.NumRapport;

                    NewRowData.Col1Valeur = ligne[0].ToString();
                    if (rapport.DonneesRapport.Columns.Count > 1)
                        NewRowData.Col2Valeur = ligne[1].ToString();
                    if (rapport.DonneesRapport.Columns.Count > 2)
                        NewRowData.Col3Valeur = ligne[2].ToString();
                    if (rapport.DonneesRapport.Columns.Count > 3)
                        NewRowData.Col4Valeur = ligne[3].ToString();

                    dsctrl.DATA_RAPPORT.Rows.Add(NewRowData);
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus ajouterRapportDsControl, ajout des rapports sur le dataset");
            }
        }


        /// <summary>
        /// <b>EnregistrerDsControl</b> permet de sauvegarder toutes les donnees decrivant les erreurs du fichier en control
        /// et les donnees decrivant les rapports; celles-ci incluent: 
       /// <b> - MAJ de la table fichier_import (en fonction des informations diponibles dans ds_control)</b>
       /// <b> - Creation du fichier d'erreur et enregistrement dans la table erreur</b>
       /// <b> - Mise a jour des tables ERREUR_SYNTHESE et DATA_RAPPORT</b>
        /// </summary>
        /// <param name="dsctrl">dataset contenant l'ensemble des donnees a mettre a jour</param>
        /// <param name="erreursBloquantes">information sur la presence d'erreurs bloquantes ou non</param>
        /// <param name="nbLigneFichier">nombre de ligne dans le fichier controle</param>
        public void EnregistrerDsControl(dsControle dsctrl, bool erreursBloquantes, int nbLigneFichier, string nomfichierErreur)
        {
            EnregistrerDsControl(dsctrl, erreursBloquantes, nbLigneFichier, nomfichierErreur, true);
        }
        
        /// <summary>
        /// <b>EnregistrerDsControl</b> permet de sauvegarder toutes les donnees decrivant les erreurs du fichier en control
        /// et les donnees decrivant les rapports; celles-ci incluent: 
       /// <b> - MAJ de la table fichier_import (en fonction des informations diponibles dans ds_control)</b>
       /// <b> - Creation du fichier d'erreur et enregistrement dans la table erreur</b>
       /// <b> - Mise a jour des tables ERREUR_SYNTHESE et DATA_RAPPORT</b>
        /// </summary>
        /// <param name="dsctrl">dataset contenant l'ensemble des donnees a mettre a jour</param>
        /// <param name="erreursBloquantes">information sur la presence d'erreurs bloquantes ou non</param>
        /// <param name="nbLigneFichier">nombre de ligne dans le fichier controle</param>
        public void EnregistrerDsControl(dsControle dsctrl, bool erreursBloquantes, int nbLigneFichier, string nomfichierErreur, bool majTableFichier)
        {
            try
            {
                // A negative Id means the file is not registered, and nothing is written in that
                // case.
                if (dsctrl.FichierEnControl.Id < 0)
                    throw new Exception("Un fichier est soumis au controle, il n'est pas controle");

                // When majTableFichier is false, only the error tables and the dataset are
                // refreshed.
                if (majTableFichier)
                {
                    // on met à jour fichier
                    FichierImportSrv srvFichier = new FichierImportSrv();
                    // The file is marked valid exactly when there are no blocking errors.
                    srvFichier.EnregistrerFichierImporter(dsctrl.FichierEnControl.Id, dsctrl.FichierEnControl.CheminFichier, !erreursBloquantes, nbLigneFichier, dsctrl.FichierEnControl.NbErreurB, dsctrl.FichierEnControl.NbErreurNB);
                }

                // on supprime les anciennes données d'erreur
                ErreurSrv srv = new ErreurSrv();
                // Old errors are deleted before the new ones are saved, so a rerun replaces them
                // instead of adding to them. If a later step throws, the file keeps no stored
                // errors.
                srv.SupprimerErreurParIdFichier(dsctrl.FichierEnControl.Id);

                List<Erreur> listErreurs = new List<Erreur>();
                StreamWriter sw = null;
                dsControle.FICHIERRow FichierRow;
                try
                {
                    if (!Directory.Exists(_repFichiers))
                    {
                        Directory.CreateDirectory(_repFichiers);
                    }
                    // On prépare le fichier de sortie Tab
                    string ligne = "";

                    if (!string.IsNullOrEmpty(nomfichierErreur))
                    {
                        // The path is concatenated without a separator, so RepFichiers must end
                        // with one. Any existing file is overwritten, using the system default
                        // encoding.
                        sw = new StreamWriter(_repFichiers + nomfichierErreur, false, Encoding.Default);

                        // Every ERREUR caption is followed by ';', so the header ends with a ';'
                        // that the data lines do not have.
                        foreach (DataColumn col in dsctrl.ERREUR.Columns)
                        {
                            ligne += col.Caption + ";";
                        }
                        sw.WriteLine(ligne);
                    }
                    // on parcours les echeques d'erreur
                    foreach (DataRow drLigne in dsctrl.ERREUR.Rows)
                    {
                        Erreur erreur = new Erreur();
                        // Indexes 0 to 4 assume the ERREUR columns come in this order: code,
                        // label, line, blocking flag, line number.
                        erreur.Code = drLigne[0].ToString();
                        erreur.Libelle = drLigne[1].ToString();
                        erreur.Ligne = drLigne[2].ToString();
                        erreur.Bloquant = Convert.ToBoolean(drLigne[3]);
                        erreur.NumLigne = Convert.ToInt32(drLigne[4]);
                        erreur.IDFichier = dsctrl.FichierEnControl.Id;

                        // Blocking errors are written as "E", non-blocking ones as "A".
                        string erreurBloquant = "E";
                        if (!erreur.Bloquant)
                            erreurBloquant = "A";
                        
                        // A negative line number leaves the last field empty, e.g.
                        // C01;Libellé;"x";A; with nothing after the last ';'.
                        ligne = erreur.Code + ";"
                                + erreur.Libelle + ";"
                                + erreur.Ligne + ";"
                                + erreurBloquant + ";"
                                + ((erreur.NumLigne < 0) ? "" : erreur.NumLigne.ToString());

                        if (sw != null)
                            sw.WriteLine(ligne);

                        // on rajoute l'echeque a la liste des erreurs
                        listErreurs.Add(erreur);
                    }
                }
                finally
                {
                    // The file is closed before the database save, so it is complete even if
                    // EnregistrerErreur fails.
                    if (sw != null)
                    {
                        // On ferme le fichier tab
                        sw.Close();
                    }
                }
                // on demande au service d'enregistrer les erreurs  du controle
                srv.EnregistrerErreur(listErreurs);

                #region " On met a jour le fichier dataset dsControle "

                #region " 1) On met a jour la table FICHIER "

                // dans un premier temps on met  jour la table fichier
                FichierRow = dsctrl.FICHIER.NewFICHIERRow();
                // This records the error file name, which is null or empty when no file was
                // written.
                FichierRow.NomFichier = nomfichierErreur;
                dsctrl.FICHIER.Rows.Add(FichierRow);

                #endregion
                #region " 2) On met a jour la table ERREUR_SYNTHESE "

                // On recupere les informations pour les enregistrer dans la table ERREUR_SYNTHESE
                List<List<Object>> listeErreurSynthese = srv.RecupererListeErreurSynthese(dsctrl.FichierEnControl.Id);

                // Cleared first so that only the synthesis of the current file remains.
                dsctrl.ERREUR_SYNTHESE.Clear();
                foreach (List<object> item in listeErreurSynthese)
                {
                    dsControle.ERREUR_SYNTHESERow NewRow = dsctrl.ERREUR_SYNTHESE.NewERREUR_SYNTHESERow();
                    // String.Concat turns a null value into "" instead of throwing.
                    NewRow.Code = String.Concat(item[0]); // l'ancienne methode pour convertir un objet en string qui fonctionne ttjs
                    NewRow.Libelle = Convert.ToString(item[1]);
                    NewRow.NbErreur = Convert.ToInt32(item[2]);
                    NewRow.Taux = "";
                    // item[4] decides whether a rate is shown, and item[2] is the error count.
                    // Example: 3 errors over 200 lines give 0.015, written "01.50%" with the
                    // current culture's decimal separator. A nbLigneFichier of 0 throws
                    // DivideByZeroException, which comes back as a QuateviaException.
                    if (Convert.ToInt32(item[4]) > 0)
                    {
                        decimal val = Convert.ToDecimal(NewRow.NbErreur) / nbLigneFichier;
                        NewRow.Taux = (val * 100).ToString("00.00") + "%";
                    }
                    NewRow.Bloquant = Convert.ToBoolean(item[3]);
                    dsctrl.ERREUR_SYNTHESE.Rows.Add(NewRow);
                }

                

                #endregion

                #endregion
            }
            catch (IOException)
            {
                // Every IOException raised in this method, directory creation included, is
                // reported as the error file being open in another application.
                throw new QuateviaInfoException(
                    "Le fichier détail des erreurs est ouvert dans une autre application, impossible de le générer. Veuillez ferme ce fichier.",
                    "Exception lors de l'enregistrement du fichier en erreur");
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus enregistrerDsControl pour l'enregistrement des erreurs du fichier en control");
            }
        }

        /// <summary>
        /// <b>GenererCSV</b> permet la génération du fichier CSV à partir des données
        /// </summary>
        /// <param name="dsctrl">Dataset représentant les résultats des contrôles</param>
        /// <param name="nomFic">Nom du fichier CSV à générer</param>
        public void GenererCSVStandard(dsControle dsctrl, string nomFic)
        {
            StreamWriter w = null;
            try
            {
                FileInfo f = new FileInfo(nomFic);
                if (!Directory.Exists(f.DirectoryName))
                {
                    Directory.CreateDirectory(f.DirectoryName);
                }
                // Any existing file is overwritten.
                w = new StreamWriter(nomFic, false, Encoding.Default);

                if (dsctrl.ERREUR_SYNTHESE != null)
                {
                    string format = "Code;Libelle;NbErreur;Taux;Bloquant";
                    // The synthesis table is always written first, before the reports.
                    GenererTabCSV("SynthèseErreurs", format, dsctrl.ERREUR_SYNTHESE.Select(), w);
                }
                if (dsctrl.RAPPORTS != null)
                {
                    foreach (dsControle.RAPPORTSRow curr in dsctrl.RAPPORTS.Rows)
                    {
                        string nom = "Rapport#" + curr.NumRapport + "[" + curr.Description;
                        // Pas très joli mais il faut rappeler les format à chaque fois pour modifier
                        // dynamiquement le nombre de colonnes
                        string format = "";
                        format = curr.Col1Nom;
                        // curr[3] to curr[5] are taken to be Col2Nom to Col4Nom. A column goes
                        // into the header only when its name is non-empty, which matches the
                        // column count tests in AjouterRapportDsControl.
                        if (!string.IsNullOrEmpty(curr[3].ToString()))
                        {
                            format = format + ";" + curr.Col2Nom;
                        }
                        if (!string.IsNullOrEmpty(curr[4].ToString()))
                        {
                            format = format + ";" + curr.Col3Nom;
                        }
                        if (!string.IsNullOrEmpty(curr[5].ToString()))
                        {
                            format = format + ";" + curr.Col4Nom;
                        }

                        // The filter compares CodeRapport as text, with the value placed between
                        // single quotes.
                        DataRow[] lignes = dsctrl.DATA_RAPPORT.Select("CodeRapport = '" + curr.NumRapport + "'");
                        GenererTabCSV(nom, format, lignes, w);
                    }
                }
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus genererCSV");
            }
            finally
            {
                // Flush and Close run even after an error, so whatever was written before the
                // failure stays in the file.
                if (w != null)
                {
                    w.Flush();
                    w.Close();
                }
            }
        }

        /// <summary>
        /// <b>GenererCSV</b> permet la génération du fichier CSV à partir des données
        /// </summary>
        /// <param name="table">Table représentant les résultats des contrôles</param>
        /// <param name="writer">Flux d'écriture du fichier CSV</param>
        private void GenererTabCSV(DataTable table, StreamWriter writer)
        {
            string format = "";
            foreach (DataColumn curr in table.Columns)
            {
                // The header ends with a ';', which the overload below removes.
                format = format + curr.Caption + ";";
            }
            GenererTabCSV(table.ToString(), format, table.Select(), writer);
        }

        /// <summary>
        /// <b>GenererCSV</b> permet la génération du fichier CSV à partir des données
        /// </summary>
        /// <param name="nomTableau">Titre du tableau</param>
        /// <param name="ligneEntete">Ligne des noms de colonnes</param>
        /// <param name="lignesData">Lignes représentant les résultats des contrôles</param>
        /// <param name="writer">Flux d'écriture du fichier CSV</param>
        private void GenererTabCSV(string nomTableau, string ligneEntete, DataRow[] lignesData, StreamWriter writer)
        {
            try
            {
                // Ecriture du titre du tableau
                writer.WriteLine("-> " + nomTableau);
                // Ecriture de la première ligne du tableau (noms des colonnes)
                writer.WriteLine(ligneEntete.TrimEnd(new char[] { ';' }));

                //Ecriture des données
                foreach (DataRow ligne in lignesData)
                {
                    object[] data = new object[ligne.ItemArray.Length];
                    string format = "";
                    // For ERREUR_SYNTHESE, column 0 is left out while the placeholders keep the
                    // column index. A row of that table with columns 0 to 3 gives "{1};{2};{3}".
                    // lignesData[0] is read only inside the loop, so an empty array writes just
                    // the title and the header.
                    for (int i = 0; i < ligne.ItemArray.Length; i++)
                    {
                        // On ne met pas la première colonne relative à l'index dans le tableau        
                        if (!(lignesData[0].Table.TableName == "ERREUR_SYNTHESE" && i == 0))
                        {
                            // The skipped slot stays null, and no placeholder refers to it.
                            data[i] = ligne[i];
                            if (i != ligne.ItemArray.Length - 1)
                            {
                                format = format + "{" + i.ToString() + "};";
                            }
                            else
                            {
                                format = format + "{" + i.ToString() + "}";
                            }
                        }
                    }
                    // The values are passed as arguments, not as part of the format, so braces in
                    // the data are written as they are.
                    writer.WriteLine(string.Format(format, data));
                }
                // A blank line separates one table from the next.
                writer.WriteLine("");
            }
            catch (Exception e)
            {
                throw new QuateviaException(e, "Erreur dans le processus genererCSV");
            }
        }

        /// <summary>
        /// <b>VerifierFichierDetailErreurOuvert</b> 
        /// </summary>
        public void VerifierFichierDetailErreurOuvert(string nomFic)
        {
            StreamWriter sw = null;
            try
            {
                // A missing file is not checked, since nothing can be holding it open.
                if (File.Exists(nomFic))
                {
                    // Opening with append false truncates the file, so when the check succeeds an
                    // existing error file is left empty.
                    sw = new StreamWriter(nomFic, false, Encoding.Default);
                }
            }
            catch (IOException)
            {
                throw new QuateviaInfoException("Le fichier d'erreur est ouvert dans une autre application, impossible de le générer. Veuillez ferme ce fichier :\r\n" + nomFic,
                    "Erreur de génération du fichier d'erreur");
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }

        public void VerifierFichierOuvert(string nomFic)
        {
            StreamWriter sw = null;
            try
            {
                if (File.Exists(nomFic))
                {
                    // Opening with append false truncates the file, so when the check succeeds an
                    // existing file is left empty.
                    sw = new StreamWriter(nomFic, false, Encoding.Default);
                }
            }
            catch (IOException)
            {
                throw new QuateviaInfoException("Le fichier est ouvert dans une autre application, impossible de le modifier. Veuillez fermer ce fichier et relancer le traitement.",
                    "Erreur de modification du fichier");
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }

        public class AnnulationImportException : System.Exception
        {
            public AnnulationImportException(string message)
                : base(message)
            { }
        }
    }
}
