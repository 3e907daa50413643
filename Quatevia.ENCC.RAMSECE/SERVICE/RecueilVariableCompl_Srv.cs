/*
 * Controls an import file of supplementary per-resident variables. ControleFichierRecueilVarCompl
 * first checks a keyed header, then checks every data line's fields against fixed value tables,
 * the resident list and the current establishment's settings, and logs blocking errors and
 * non-blocking warnings into a dsControle. The flags ligneBloquee and fichierBloque are shared
 * with ControlerSpecChampsHAD, and a single blocked line blocks the whole file. Rows are saved
 * through EnregistrerListe, and the file is copied to the input directory, only when nothing is
 * blocked; the result then drives the workflow step update. The other methods read the stored rows
 * back, delete them, or cancel the import.
 */
using System;
using System.Collections.Generic;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
using System.IO;
using Quatevia.ENCC.RAMSECE.DOMAINE;
using Quatevia.ENCC.RamseceBase.COMMON;
using System.Data;

namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Service de gestion du fichier Variables Complémentaires
    /// </summary>
    public class RecueilVariableCompl_Srv : ControlerSrv
    {
        /// <summary>
        /// constante pour l'identifiant le l'iir
        /// </summary>
        protected const int IDX_IIR = 0;
        /// <summary>
        /// constante pour l'identifiant du type d'hébergement
        /// </summary>
        protected const int IDX_TypeHebergement = 1;
        /// <summary>
        /// constante pour l'identifiant du type de prise en charge
        /// </summary>
        protected const int IDX_TypePriseEnCharge = 2;
        /// <summary>
        /// constante pour l'identifiant de l'autre prise en charge
        /// </summary>
        protected const int IDX_AutrePriseEnCharge = 3;
        /// <summary>
        /// constante pour l'identifiant des type de 2 au long cours
        /// </summary>
        protected const int IDX_T2AuLongCours = 4;
        /// <summary>
        ///constante pour l'identifiant de l'hospitalisation de plus de 48h 
        /// </summary>
        protected const int IDX_HospitPlus48 = 5;
        /// <summary>
        ///constante pour l'identifiant de l'hospitalisation prevue 
        /// </summary>
        protected const int IDX_HospitPrevue = 6;
        /// <summary>
        /// constante pour l'identifiant du recours aux séances de kinésithérapie
        /// </summary>
        protected const int IDX_RecoursSeanceKine = 7;
        /// <summary>
        /// constante pour l'identifiant du recours aux séances de psychologie
        /// </summary>
        protected const int IDX_RecoursSeancePsycho = 8;
        /// <summary>
        /// constante pour l'identifiant du recours aux séances d'ergothérapie
        /// </summary>
        protected const int IDX_RecoursSeanceErgo = 9;
        /// <summary>
        /// constante pour l'identifiant de l'alimentation spécifique
        /// </summary>
        protected const int IDX_AlimentationSpec = 10;
        /// <summary>
        /// constante pour renseigner la hospitalisation à domicile
        /// </summary>
        protected const int IDX_HADTrim = 11;
        /// <summary>
        /// constante pour l'identifiant de  l'assistance respiratoire
        /// </summary>
        protected const int IDX_HADAssistanceResp = 12;
        /// <summary>
        /// constante pour l'identifiant de  l'administration de la nutrition parentérale
        /// </summary>
        protected const int IDX_HADNutritionParenterale = 13;
        /// <summary>
        /// constante pour l'identifiant  des traitements intra-thécaux ou intra vitréens
        /// </summary>
        protected const int IDX_HADTraitIntra = 14;
        /// <summary>
        /// constante pour l'identifiant des soins palliatifs
        /// </summary>
        protected const int IDX_HADSoinsPalliatifs = 15;
        /// <summary>
        /// constante pour l'identifiant de la chimiothérapie
        /// </summary>
        protected const int IDX_HADChimio = 16;
        /// <summary>
        /// constante pour l'identifiant  de la nutrition entérale
        /// </summary>
        protected const int IDX_HADNutritionEntérale = 17;
        /// <summary>
        /// constante pour l'identifiant  de la prise en charge de la douleur
        /// </summary>
        protected const int IDX_HADPriseEnChargeDouleur = 18;
        /// <summary>
        /// constante pour l'identifiant  des autres traitements
        /// </summary>
        protected const int IDX_HADAutreTrait = 19;
        /// <summary>
        /// constante pour l'identifiant  des pansements complexes
        /// </summary>
        protected const int IDX_HADPansementComplexe = 20;
        /// <summary>
        /// constante pour l'identifiant  des rééducations orthopédiques
        /// </summary>
        protected const int IDX_HADRééducOrtho = 21;
        /// <summary>
        /// constante pour l'identifiant  de la rééducation fonctionelle neurologique
        /// </summary>
        protected const int IDX_HADRééducNeuro = 22;
        /// <summary>
        /// constante pour l'identifiant  des  soins de nursing
        /// </summary>
        protected const int IDX_HADSoinsNursing = 23;
        /// <summary>
        /// constante pour l'identifiant  de la transfusion
        /// </summary>
        protected const int IDX_HADTransfusion = 24;
        /// <summary>
        /// constante pour l'identifiant  de la surveillance aplasie
        /// </summary>
        protected const int IDX_HADSurveillanceAplasie = 25;
        /// <summary>
        /// types de hébergement
        /// </summary>
        public Dictionary<string, string> TYPES_HEBERGEMENT = new Dictionary<string, string>();
        /// <summary>
        /// types de prises en charges
        /// </summary>
        public Dictionary<string, string> TYPES_PRISE_CHARGE = new Dictionary<string, string>();
        /// <summary>
        /// types oui ou non
        /// </summary>
        public Dictionary<string, string> TYPES_OUI_NON = new Dictionary<string, string>();
        /// <summary>
        /// liste de champs de IIR d'import
        /// </summary>
        public Dictionary<string, string> lstIIR_Import = new Dictionary<string, string>();
        /// <summary>
        /// identifiant fichier
        /// </summary>
        public const int ID_FIC = 2;
        Dictionary<string, decimal> _exportFichier2 = new Dictionary<string, decimal>();
        /// <summary>
        /// liste resident
        /// </summary>
        protected QuateviaList<Resident> _lstResident = new QuateviaList<Resident>();

        /// <summary>
        /// Service instances created with the object and reused for every call. _residSrv supplies
        /// the resident list that each line's identifier is matched against, and _verRamseceSrv
        /// loads and saves the version record that the header line updates.
        /// </summary>
        protected Resident_Srv _residSrv = new Resident_Srv();
        protected VerRamsece_Srv _verRamseceSrv = new VerRamsece_Srv();
        protected EtablissementSrv _etbSrv = new EtablissementSrv();
        /// <summary>
        /// indique si la ligne en cours est bloquée
        /// </summary>
        protected bool ligneBloquee;
        /// <summary>
        /// indique si le fichier est bloqué
        /// </summary>
        protected bool fichierBloque;
        /// <summary>
        /// répertoire fichie répondant le controle
        /// </summary>
        public string FichierRepIn
        {
            get
            {
                // Plain string concatenation with no separator added, so RepFichierIn must already
                // end with a directory separator for the result to name a file inside it. The
                // control deletes this path at the start and writes it with File.Copy only after
                // an unblocked control.
                return Etat.EtabEnCours.RepFichierIn + Message.NOM_FIC_VARIABLECOMPL;
            }
        }
        /// <summary>
        /// le nom du fichier de sortie
        /// </summary>
        public string NomFicSortie
        {
            get
            {
                // Same concatenation rule as FichierRepIn, built on the current establishment's
                // export directory, so that directory value must also carry its own trailing
                // separator.
                return Etat.EtabEnCours.RepExportFicSortie + Message.NOM_FIC_EXPORT_VARIABLECOMPL;
            }
        }
        /// <summary>
        /// le nom du fichier de détail des erreurs
        /// </summary>
        public string NomFichierDetailErreurs
        {
            get
            {
                // Returns a bare file name. The control prefixes it with CheminFichiers for the
                // open-file check and passes it unprefixed to EnregistrerDsControl at the end.
                return Message.NOM_FIC_DETAIL_ERREURS_VARIABLECOMPL;
            }
        }
        /// <summary>
        /// Controle le fichier de variable complémentaires
        /// </summary>
        /// <param name="nomfichier">le chemin du fichier</param>
        /// <returns>retourne dscontrole</returns>
        public dsControle ControleFichierRecueilVarCompl(string nomfichier)
        {
            // Runs before any directory, file or table is touched. It checks the error-detail file
            // whose name is later handed to EnregistrerDsControl in the finally block.
            VerifierFichierOuvert(Etat.EtabEnCours.CheminFichiers + NomFichierDetailErreurs);
            
            // The input directory is created when it is missing, so that the final File.Copy
            // always has a destination folder.
            if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
            {
                Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
            }

            // A copy left by an earlier control is removed first, for two reasons. File.Copy
            // without the overwrite flag throws when the target exists, and a file that is blocked
            // this time must leave no accepted copy behind.
            if (File.Exists(FichierRepIn))
            {
                File.Delete(FichierRepIn);
            }

            // ds collects every error and warning for the file and is returned even when the file
            // is blocked. An exception other than AnnulationImportException propagates as a
            // QuateviaException instead.
            dsControle ds = new dsControle();
            // Records that the file under control is import number ID_FIC (2), read from the
            // caller's path.
            ds.FichierEnControl = new FichierImport(ID_FIC, nomfichier);
            StreamReader stream = null;
            // Label used as a prefix for each error code, built from the file number 2 between two
            // Controle constants, so every reported code identifies this file.
            string nomFichier = Controle.LIB_FICHIER + ID_FIC + Controle.LIB_FICHIER_FICHIERVARIABLECOMPL;
            int numeroLigne = 0;
            // The lookup tables are filled with Dictionary.Add, which throws on a key that is
            // already present. They must be empty on entry and the keys given here must be
            // distinct. This runs before the try block, so a throw here skips the finally steps.
            TYPES_HEBERGEMENT.Add(Message.HEBERGEMENT_ENFANTS, Message.HEBERGEMENT_ENFANT);
            TYPES_HEBERGEMENT.Add(Message.HEBERGEMENT_ADULTES, Message.HEBERGEMENT_ADULTE);
            // TYPES_OUI_NON serves every mandatory yes/no field and every HAD detail field. Only
            // its keys are consulted; each value simply repeats its key.
            TYPES_OUI_NON.Add(Message.VAL_OUI, Message.VAL_OUI);
            TYPES_OUI_NON.Add(Message.VAL_NON, Message.VAL_NON);
            // TYPES_PRISE_CHARGE is the full set of accepted care types, and a mismatch with it
            // blocks the line. The smaller per-establishment list built later only produces a
            // warning.
            TYPES_PRISE_CHARGE.Add(Message.VAL_OUI, Message.VAL_OUI);
            TYPES_PRISE_CHARGE.Add(Message.VAL_NON, Message.VAL_NON);
            TYPES_PRISE_CHARGE.Add(Message.PHASE_AIGUE, Message.PHASE_AIGUE);
            TYPES_PRISE_CHARGE.Add(NomType.DENOM_TYPE_UH, NomType.DENOM_TYPE_UH);
            TYPES_PRISE_CHARGE.Add(NomType.DENOM_TYPE_UHPA, NomType.DENOM_TYPE_UHPA);
            TYPES_PRISE_CHARGE.Add(NomType.DENOM_TYPE_UDPA, NomType.DENOM_TYPE_UDPA);
            TYPES_PRISE_CHARGE.Add(NomType.DENOM_TYPE_UHR_PAS_A, NomType.DENOM_TYPE_UHR_PAS_A);
            TYPES_PRISE_CHARGE.Add(NomType.DENOM_TYPE_URPA_PAS_A, NomType.DENOM_TYPE_URPA_PAS_A);
            TYPES_PRISE_CHARGE.Add(Message.AUTRE_UNITE_PRIVATIF_LIBERTE, Message.AUTRE_UNITE_PRIVATIF_LIBERTE);

            // Accepted rows accumulate here. They are inserted only if no line in the whole file
            // is blocked.
            List<VariableCompl> lstValCompl = new List<VariableCompl>();
            {
                try
                {
                    // The reader is closed in finally on every path, including the header break
                    // and any exception.
                    stream = new StreamReader(nomfichier);
                    string lignelue = null;
                    // Loaded once per file. Each data line's identifier is then matched against
                    // this list by a linear search.
                    _lstResident = _residSrv.ObtenirListeResident();

                    // The table is dropped and recreated before any line is read, so earlier rows
                    // are gone even when this file ends up blocked or an exception is thrown.
                    CreationTable();
                    fichierBloque = false;

                    // The current establishment is read once per file. Its place counts and
                    // activity flags decide the warnings CG028, CG029 and CG052 for every line.
                    Etablissement etab = new EtablissementSrv().RecupererEtabEnCours();
                    while ((lignelue = stream.ReadLine()) != null)
                    {
                        // A fresh VariableCompl is built for each line and filled only with the
                        // fields that pass their checks, so fields that fail keep the defaults of
                        // a new object.
                        VariableCompl fp = new VariableCompl();
                        // Reset for each line. ControlerSpecChampsHAD sets this same field, so it
                        // has to stay an instance field for the caller to see those failures.
                        ligneBloquee = false;
                        numeroLigne++;
                        // Whitespace-only lines are skipped without any error, but numeroLigne has
                        // already been incremented for them.
                        if (string.IsNullOrEmpty(lignelue.Trim()))
                        {
                            continue;
                        }
                        else
                        {
                            #region ligneEnTete

                            if (numeroLigne == 1)
                            {
                                // The header must split into at least three parts. Part 0 must
                                // equal, ignoring case, the MD5 key that FichierImportSrv computes
                                // from Message.LIB_CLE_PRIVATE followed by part 1, and part 2 is
                                // stored as the file version.
                                string[] val = lignelue.Split(Controle.DELIMITEUR);
                                // Utils.TransformationParametre receives both the parts and the
                                // raw line by ref, so the comparison below and any error message
                                // use whatever values it leaves.
                                Utils.TransformationParametre(ref val, ref lignelue);
                                StringComparer comparer = StringComparer.OrdinalIgnoreCase;
                                // The length test comes first, and || short-circuits, so val[1]
                                // and val[2] are only read when they exist.
                                if (val.Length < 3 || comparer.Compare(val[0], new FichierImportSrv().CalculerCleMD5(Message.LIB_CLE_PRIVATE + val[1])) != 0)
                                {
                                    // A failed header blocks the file, and break ends reading at
                                    // once: no data line is checked, nothing is saved, and the
                                    // finally block records the blocked result. The label is
                                    // passed here without any error-code suffix.
                                    AjouterErreurDsControl(ref ds, nomFichier ?? "", Controle.LIB_CG019, lignelue, true, numeroLigne);
                                    fichierBloque = true;
                                    break;
                                }
                                // The version record is saved as soon as the header passes and
                                // before any data line is checked, so it changes even if the file
                                // is later blocked.
                                VerRamsece objVerRamsece = _verRamseceSrv.ChargerVerRamsece();
                                objVerRamsece.VerFicVarComp = val[2].Trim();
                                _verRamseceSrv.EnregistrerVerRamsece(objVerRamsece);
                            }

                            #endregion

                            #region ControlLigne
                            else
                            {
                                // Structural checks run first. A line that fails the delimiter
                                // check, or the field-count check against
                                // Etat.CHAMPS_FICHIERVARIABLECOMPL.Length, is blocked and none of
                                // its fields are read, which keeps the fixed indexes below inside
                                // the split array.
                                if (!controledelimiteur(lignelue))
                                {
                                    AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG001, Controle.LIB_CG001, lignelue, true, numeroLigne);
                                    ligneBloquee = true;

                                }
                                else if (!controleNombreChamp(lignelue, Etat.CHAMPS_FICHIERVARIABLECOMPL.Length))
                                {
                                    AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG002, Controle.LIB_CG002, lignelue, true, numeroLigne);
                                    ligneBloquee = true;
                                }
                                if (!ligneBloquee && numeroLigne > 1)
                                {
                                    // Fields are read by fixed position through the IDX_
                                    // constants, from 0 for the resident identifier to 25 for the
                                    // last HAD detail. Every check below runs even after an
                                    // earlier one has failed, so one line can report several
                                    // errors.
                                    string[] val = lignelue.Split(Controle.DELIMITEUR);
                                    Utils.TransformationParametre(ref val, ref lignelue);
                                    List<string> lsttype;
                                    // An empty identifier is a blocking error. A present one is
                                    // recorded in lstIIR_Import whatever the resident lookup
                                    // gives, and a repeated identifier is stored only once.
                                    if (!controlChampNonNull(val[IDX_IIR]))
                                    {
                                        AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG006, Controle.LIB_CG006, lignelue, true, numeroLigne);
                                        ligneBloquee = true;
                                    }
                                    else
                                    {
                                        fp.IIR = val[IDX_IIR];
                                        if (!lstIIR_Import.ContainsKey(fp.IIR))
                                        {
                                            lstIIR_Import.Add(fp.IIR, "");
                                        }
                                        bool _boolIirImport = false;
                                        // The first resident whose IIR is an exact, case-sensitive
                                        // match supplies NumAnonyme. If no resident matches, the
                                        // line is blocked with CG014 even though its identifier
                                        // was already recorded.
                                        foreach (Resident resident in _lstResident)
                                        {
                                            if (resident.IIR == fp.IIR)
                                            {
                                                _boolIirImport = true;
                                                fp.NumAnonyme = resident.Id;
                                                break;
                                            }
                                        }
                                        if (!_boolIirImport)
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG014, Controle.LIB_CG014, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                    }
                                    // An unknown hosting type blocks the line. A known type only
                                    // raises warnings, and only when the establishment has zero
                                    // places of the matching kind: HEBERGEMENT_ENFANTS with
                                    // NbPlaceHT at 0 gives CG028, and HEBERGEMENT_ADULTES with
                                    // NbPlaceHP at 0 gives CG029.
                                    if (!TYPES_HEBERGEMENT.ContainsKey(val[IDX_TypeHebergement]))
                                    {
                                        AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG027, Controle.LIB_CG027, lignelue, true, numeroLigne);
                                        ligneBloquee = true;
                                    }
                                    else
                                    {
                                        if (etab.NbPlaceHT == 0 && val[IDX_TypeHebergement] == Message.HEBERGEMENT_ENFANTS)
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG028, Controle.LIB_CG028, lignelue, false, numeroLigne);
                                        }
                                        if (etab.NbPlaceHP == 0 && val[IDX_TypeHebergement] == Message.HEBERGEMENT_ADULTES)
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG029, Controle.LIB_CG029, lignelue, false, numeroLigne);
                                        }

                                        // The hosting type is stored even when one of the warnings
                                        // above was logged, because warnings never exclude a line.
                                        fp.TypeHebergement = val[IDX_TypeHebergement];
                                    }
                                    // The care type must be a key of TYPES_PRISE_CHARGE, otherwise
                                    // the line is blocked and fp.TypePriseEnCharge keeps the value
                                    // a new VariableCompl holds.
                                    if (!TYPES_PRISE_CHARGE.ContainsKey(val[IDX_TypePriseEnCharge]))
                                    {
                                        AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG040, Controle.LIB_CG040, lignelue, true, numeroLigne);
                                        ligneBloquee = true;
                                    }
                                    else
                                    {
                                        fp.TypePriseEnCharge = val[IDX_TypePriseEnCharge];
                                    }
                                    // Builds the care types this establishment offers: four are
                                    // always allowed, and one more is added for each activity flag
                                    // set to true. A value accepted by TYPES_PRISE_CHARGE but
                                    // missing here, such as DENOM_TYPE_UHPA when UniteAlzheimer is
                                    // not true, raises warning CG052 with §CHAMP2§ replaced by the
                                    // value, and the line is still kept.
                                    lsttype = new List<string>();
                                    lsttype.AddRange(new[] { Message.VAL_OUI, Message.VAL_NON, Message.PHASE_AIGUE, NomType.DENOM_TYPE_UH });
                                    {
                                        if (etab.PASAEnActivite == true)
                                        {
                                            lsttype.Add(Message.HEBERGEMENT_ADULTE);
                                        }
                                        if (etab.UHREnActivite == true)
                                        {
                                            lsttype.Add(NomType.DENOM_TYPE_UHR_PAS_A);
                                        }
                                        if (etab.UniteAlzheimer == true)
                                        {
                                            lsttype.Add(NomType.DENOM_TYPE_UHPA);
                                        }
                                        if (etab.UHR_PASA == true)
                                        {
                                            lsttype.Add(NomType.DENOM_TYPE_URPA_PAS_A);
                                        }
                                        if (etab.Alzheimer_PASA == true)
                                        {
                                            lsttype.Add(NomType.DENOM_TYPE_UDPA);
                                        }
                                        if (etab.AutreUnite == true)
                                        {
                                            lsttype.Add(Message.AUTRE_UNITE_PRIVATIF_LIBERTE);
                                        }
                                        if (!lsttype.Contains(fp.TypePriseEnCharge))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG052, Controle.LIB_CG052.Replace("§CHAMP2§", fp.TypePriseEnCharge), lignelue, false, numeroLigne);
                                        }
                                        // The other-care text is stored without checks. An empty
                                        // value only matters, as warning CG066, when the care type
                                        // is AUTRE_UNITE_PRIVATIF_LIBERTE.
                                        fp.AutrePriseEnCharge = val[IDX_AutrePriseEnCharge];
                                        if (fp.TypePriseEnCharge != string.Empty && fp.TypePriseEnCharge == Message.AUTRE_UNITE_PRIVATIF_LIBERTE && fp.AutrePriseEnCharge == string.Empty)
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG066, Controle.LIB_CG066, lignelue, false, numeroLigne);
                                        }
                                        // T2AuLongCours is optional and never blocks the line. An
                                        // empty or yes/no value is stored directly. Any other
                                        // value fails this first test, passes the second one, logs
                                        // warning CG065, and is stored as well.
                                        if (val[IDX_T2AuLongCours] == string.Empty || TYPES_OUI_NON.ContainsKey(val[IDX_T2AuLongCours])) fp.T2AuLongCours = val[IDX_T2AuLongCours];
                                        if (val[IDX_T2AuLongCours] != string.Empty && !TYPES_OUI_NON.ContainsKey(val[IDX_T2AuLongCours]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG065, Controle.LIB_CG065, lignelue, false, numeroLigne);
                                            fp.T2AuLongCours = val[IDX_T2AuLongCours];
                                        }
                                        // Hospitalisation over 48h is a mandatory yes/no value,
                                        // and any other value, including empty, blocks the line.
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_HospitPlus48]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG067, Controle.LIB_CG067, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.HospitPlus48 = val[IDX_HospitPlus48];
                                        }
                                        // The planned-hospitalisation field is checked only when
                                        // the previous field is exactly VAL_OUI, and it must then
                                        // be yes/no or the line is blocked. If the previous field
                                        // is invalid, neither this branch nor the VAL_NON one
                                        // runs, and HospitPrevue stays unset.
                                        if (val[IDX_HospitPlus48] == Message.VAL_OUI)
                                        {
                                            if (!TYPES_OUI_NON.ContainsKey(val[IDX_HospitPrevue]))
                                            {
                                                AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG088, Controle.LIB_CG088, lignelue, true, numeroLigne);
                                                ligneBloquee = true;
                                            }
                                            else
                                            {
                                                fp.HospitPrevue = val[IDX_HospitPrevue];
                                            }
                                        }
                                        // When the previous field is VAL_NON, a filled
                                        // planned-hospitalisation value is only warning CG094, and
                                        // the value is kept.
                                        if (val[IDX_HospitPlus48] == Message.VAL_NON && val[IDX_HospitPrevue] != string.Empty)
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG094, Controle.LIB_CG094, lignelue, false, numeroLigne);
                                            fp.HospitPrevue = val[IDX_HospitPrevue];
                                        }
                                        // Kinesitherapy, psychology and ergotherapy sessions,
                                        // specific feeding and HADTrim are each a mandatory yes/no
                                        // value. Each failure blocks the line with its own error
                                        // code.
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_RecoursSeanceKine]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG098, Controle.LIB_CG098, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.RecoursSeanceKine = val[IDX_RecoursSeanceKine];
                                        }
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_RecoursSeancePsycho]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG104, Controle.LIB_CG104, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.RecoursSeancePsycho = val[IDX_RecoursSeancePsycho];
                                        }
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_RecoursSeanceErgo]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG108, Controle.LIB_CG108, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.RecoursSeanceErgo = val[IDX_RecoursSeanceErgo];
                                        }
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_AlimentationSpec]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG150, Controle.LIB_CG150, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.AlimentationSpec = val[IDX_AlimentationSpec];
                                        }
                                        // HADTrim decides how the fourteen HAD detail fields below
                                        // are checked. An invalid value blocks the line here and
                                        // leaves every HAD detail unassigned, since neither later
                                        // branch matches it.
                                        if (!TYPES_OUI_NON.ContainsKey(val[IDX_HADTrim]))
                                        {
                                            AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG196, Controle.LIB_CG196, lignelue, true, numeroLigne);
                                            ligneBloquee = true;
                                        }
                                        else
                                        {
                                            fp.HADTrim = val[IDX_HADTrim];
                                        }
                                        // One call per HAD detail field, each with its own code
                                        // and label. With HADTrim at VAL_OUI each detail must be
                                        // yes/no, and with VAL_NON each must be empty. Both kinds
                                        // of failure block the line through the shared
                                        // ligneBloquee.
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADAssistanceResp, nomFichier + Controle.LIB_CG271, Controle.LIB_CG271_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADNutritionParenterale, nomFichier + Controle.LIB_CG277, Controle.LIB_CG277_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADTraitIntra, nomFichier + Controle.LIB_CG281, Controle.LIB_CG281_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADSoinsPalliatifs, nomFichier + Controle.LIB_CG285, Controle.LIB_CG285_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADChimio, nomFichier + Controle.LIB_CG289, Controle.LIB_CG289_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADNutritionEntérale, nomFichier + Controle.LIB_CG292, Controle.LIB_CG292_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADPriseEnChargeDouleur, nomFichier + Controle.LIB_CG296, Controle.LIB_CG296_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADAutreTrait, nomFichier + Controle.LIB_CG300, Controle.LIB_CG300_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADPansementComplexe, nomFichier + Controle.LIB_CG303, Controle.LIB_CG303_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADRééducOrtho, nomFichier + Controle.LIB_CG309, Controle.LIB_CG309_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADRééducNeuro, nomFichier + Controle.LIB_CG312, Controle.LIB_CG312_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADSoinsNursing, nomFichier + Controle.LIB_CG316, Controle.LIB_CG316_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADTransfusion, nomFichier + Controle.LIB_CG319, Controle.LIB_CG319_MSG1, lignelue, numeroLigne);
                                        ControlerSpecChampsHAD(ref ds, val, IDX_HADSurveillanceAplasie, nomFichier + Controle.LIB_CG321, Controle.LIB_CG321_MSG1, lignelue, numeroLigne);
                                        // With HADTrim at VAL_OUI, at least one detail must carry
                                        // the yes value, otherwise CG212 blocks the line. The test
                                        // is a substring search on the joined text of the fields,
                                        // not a comparison field by field.
                                        if (val[IDX_HADTrim] == Message.VAL_OUI)
                                        {
                                            if (!(val[IDX_HADNutritionParenterale] +
                                                 val[IDX_HADAssistanceResp] +
                                                 val[IDX_HADNutritionEntérale] +
                                                 val[IDX_HADSoinsPalliatifs] +
                                                 val[IDX_HADChimio] +
                                                 val[IDX_HADTraitIntra] +
                                                 val[IDX_HADPriseEnChargeDouleur] +
                                                 val[IDX_HADSoinsPalliatifs] +
                                                 val[IDX_HADAutreTrait] +
                                                 val[IDX_HADPansementComplexe] +
                                                 val[IDX_HADRééducOrtho] +
                                                 val[IDX_HADRééducNeuro] +
                                                 val[IDX_HADSoinsNursing] +
                                                 val[IDX_HADTransfusion] +
                                                 val[IDX_HADSurveillanceAplasie]).Contains(Message.VAL_OUI))
                                            {
                                                AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG212, Controle.LIB_CG212, lignelue, true, numeroLigne);
                                                ligneBloquee = true;
                                            }
                                            else
                                            {
                                                // The details are copied into fp only when the yes
                                                // test above passes.
                                                fp.HADAssistanceResp = val[IDX_HADAssistanceResp];
                                                fp.HADNutritionParentérale = val[IDX_HADNutritionParenterale];
                                                fp.HADTraitIntra = val[IDX_HADTraitIntra];
                                                fp.HADSoinsPalliatifs = val[IDX_HADSoinsPalliatifs];
                                                fp.HADChimio = val[IDX_HADChimio];
                                                fp.HADNutritionEntérale = val[IDX_HADNutritionEntérale];
                                                fp.HADPriseEnChargeDouleur = val[IDX_HADPriseEnChargeDouleur];
                                                fp.HADAutresTraitements = val[IDX_HADAutreTrait];
                                                fp.HADPansements = val[IDX_HADPansementComplexe];
                                                fp.HADRééducOrtho = val[IDX_HADRééducOrtho];
                                                fp.HADRééducNeuro = val[IDX_HADRééducNeuro];
                                                fp.HADSoinsNursing = val[IDX_HADSoinsNursing];
                                                fp.HADTransfusion = val[IDX_HADTransfusion];
                                                fp.HADSurveillanceAplasie = val[IDX_HADSurveillanceAplasie];
                                            }
                                        }
                                        else if (val[IDX_HADTrim] == Message.VAL_NON)
                                        {
                                            // With HADTrim at VAL_NON, a yes in the joined details
                                            // raises warning CG216. By this point
                                            // ControlerSpecChampsHAD has already blocked the line
                                            // for any non-empty detail, so this warning only
                                            // appears together with those errors.
                                            if ((val[IDX_HADNutritionParenterale] +
                                                 val[IDX_HADAssistanceResp] +
                                                 val[IDX_HADNutritionEntérale] +
                                                 val[IDX_HADSoinsPalliatifs] +
                                                 val[IDX_HADChimio] +
                                                 val[IDX_HADTraitIntra] +
                                                 val[IDX_HADPriseEnChargeDouleur] +
                                                 val[IDX_HADSoinsPalliatifs] +
                                                 val[IDX_HADAutreTrait] +
                                                 val[IDX_HADPansementComplexe] +
                                                 val[IDX_HADRééducOrtho] +
                                                 val[IDX_HADRééducNeuro] +
                                                 val[IDX_HADSoinsNursing] +
                                                 val[IDX_HADTransfusion] +
                                                 val[IDX_HADSurveillanceAplasie]).Contains(Message.VAL_OUI))
                                            {
                                                AjouterErreurDsControl(ref ds, nomFichier + Controle.LIB_CG216, Controle.LIB_CG216, lignelue, false, numeroLigne);
                                            }
                                            // The details are copied whatever the warning gave. In
                                            // a line that stays unblocked they are all empty.
                                            fp.HADAssistanceResp = val[IDX_HADAssistanceResp];
                                            fp.HADNutritionParentérale = val[IDX_HADNutritionParenterale];
                                            fp.HADTraitIntra = val[IDX_HADTraitIntra];
                                            fp.HADSoinsPalliatifs = val[IDX_HADSoinsPalliatifs];
                                            fp.HADChimio = val[IDX_HADChimio];
                                            fp.HADNutritionEntérale = val[IDX_HADNutritionEntérale];
                                            fp.HADPriseEnChargeDouleur = val[IDX_HADPriseEnChargeDouleur];
                                            fp.HADAutresTraitements = val[IDX_HADAutreTrait];
                                            fp.HADPansements = val[IDX_HADPansementComplexe];
                                            fp.HADRééducOrtho = val[IDX_HADRééducOrtho];
                                            fp.HADRééducNeuro = val[IDX_HADRééducNeuro];
                                            fp.HADSoinsNursing = val[IDX_HADSoinsNursing];
                                            fp.HADTransfusion = val[IDX_HADTransfusion];
                                            fp.HADSurveillanceAplasie = val[IDX_HADSurveillanceAplasie];
                                        }
                                    }
                                }
                                // Only lines that passed every blocking check are kept. Warnings
                                // never exclude a line.
                                if (!ligneBloquee && numeroLigne > 1)
                                {
                                    lstValCompl.Add(fp);
                                }
                                // One blocked line blocks the whole file, but reading continues so
                                // that every line's errors are still reported.
                                fichierBloque = fichierBloque || ligneBloquee;
                            }
                            #endregion
                        }
                    }
                    // All-or-nothing save: a single blocked line means no row is inserted, and the
                    // table stays empty after the earlier CreationTable.
                    if(!fichierBloque) EnregistrerListe(lstValCompl);
                }
                catch (AnnulationImportException)
                {
                    // A cancellation ends the control as blocked without being rethrown. The
                    // finally block still runs and ds is returned to the caller.
                    fichierBloque = true;
                }
                catch (Exception ex)
                {
                    // Any other failure, including one from EnregistrerListe, marks the file
                    // blocked before it is wrapped, so the finally block skips the copy and
                    // records the blocked result.
                    fichierBloque = true;
                    throw new QuateviaException(ex, Template.LIRE_FICHIER_VARIABLECOMPL_ERROR);

                }
                finally
                {
                    // Runs on every path, including after the header break or an exception.
                    if (stream != null) stream.Close();
                    // The file is copied only when it is unblocked. The target was deleted at the
                    // start, so copying without overwrite does not meet an existing file.
                    if (!fichierBloque) File.Copy(nomfichier, FichierRepIn);
                    // numeroLigne is the count of physical lines read, blank ones included, up to
                    // where reading stopped.
                    EnregistrerDsControl(ds, fichierBloque, numeroLigne, NomFichierDetailErreurs);

                    // Runs last, after the control result is recorded. A blocked file resets the
                    // workflow steps instead of validating them.
                    GererEtapeApresControles(!fichierBloque);
                }
            }
            return ds;
        }

        /// <summary>
        /// Checks one HAD detail at idxChamp against the value at IDX_HADTrim. With VAL_OUI the
        /// detail must be a key of TYPES_OUI_NON, with VAL_NON it must be null or empty, and any
        /// other HADTrim value skips the check. A failure logs a blocking error whose text is
        /// libChamp followed by CTRL_SPEC239 or CTRL_SPEC240, and sets the shared ligneBloquee,
        /// which the caller reads after all its checks.
        /// </summary>
        private void ControlerSpecChampsHAD(ref dsControle dsctrl, string[] val, int idxChamp, string codeErreur, string libChamp, string ligne, int numeroLigne)
        {
            if (val[IDX_HADTrim] == Message.VAL_OUI)
            {
                if (!TYPES_OUI_NON.ContainsKey(val[idxChamp]))
                {
                    AjouterErreurDsControl(ref dsctrl, codeErreur, libChamp + Message.CTRL_SPEC239, ligne, true, numeroLigne);
                    ligneBloquee = true;
                }
            }
            else if (val[IDX_HADTrim] == Message.VAL_NON)
            {
                if (!string.IsNullOrEmpty(val[idxChamp]))
                {
                    AjouterErreurDsControl(ref dsctrl, codeErreur, libChamp + Message.CTRL_SPEC240, ligne, true, numeroLigne);
                    ligneBloquee = true;
                }
            }
        }
        private void GererEtapeApresControles(bool EtapeValide)
        {
            try
            {
                EtapeSrv _srvEtap = new EtapeSrv();
                // D_FICHIER is validated only when this control passed and the imports FICHIERSIH,
                // FICHIERVALIDATION, FICHIERRECUFIN and FICHIERRECUCOMP all report ImportOK. &&
                // short-circuits, so a failed control skips all four lookups.
                if (EtapeValide && 
                    (new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.FICHIERSIH).ImportOK)
                    && EtapeValide != false 
                    && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.FICHIERVALIDATION).ImportOK 
                    && EtapeValide != false 
                    && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.FICHIERRECUFIN).ImportOK 
                    && EtapeValide != false 
                    && new FichierImportSrv().RecupererFichierImportParId((int)EnumFichierImport.FICHIERRECUCOMP).ImportOK)
                {
                    _srvEtap.ValiderEtape(EnumEtape.D_FICHIER);
                }
                else
                {
                    // Otherwise both steps are rewritten with explicit flags instead of being
                    // validated: D_FICHIER gets (true, false) and Z_TRANSMISSION gets (false,
                    // false).
                    _srvEtap.MAJEtape(new Etape(EnumEtape.D_FICHIER, true, false));
                    _srvEtap.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false, false));
                }
                // The menu is refreshed through its singleton after either branch, so the display
                // follows the new step state.
                Quatevia.ENCC.RamseceBase.IHM.TreeViewMenu.GetInstance().GererAffichageMenu();
            }
            catch (Exception e)
            {
                // Failures from the step services or the menu are wrapped in QuateviaException.
                // Because this runs inside the control's finally block, such a failure replaces
                // any exception already in flight.
                throw new QuateviaException(e, Template.AFFICHER_MENU_ETAPE_SUIVANTE);
            }
        }

        /// <summary>
        /// Enregistrer une liste d'objets dans la base
        /// </summary>
        /// <param name="lst">la liste d'objets</param>
        public void EnregistrerListe(List<VariableCompl> lst)
        {
            try
            {
                // Drops and recreates the table again, so this public method always replaces the
                // stored rows rather than adding to them, even when called on its own.
                CreationTable();

                // One Format per row, each holding 27 typed fields in the same order: NumAnonyme
                // as Int32 and every other field as a string. The second ChampFormat argument is 0
                // for the first three fields and then runs from 1 to 24.
                List<Format> _aInserer = new List<Format>();

                foreach (VariableCompl ann in lst)
                {
                    Format _insert = new Format();
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_IIR, 0, 0, DbType.String, ann.IIR));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_NUM_ANONYME, 0, 0, DbType.Int32, ann.NumAnonyme));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_TYPE_HEBERGEMENT, 0, 0, DbType.String, ann.TypeHebergement));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_TYPE_PRISE_CHARGE, 1, 0, DbType.String, ann.TypePriseEnCharge));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_AUTRE_PRISE_EN_CHARGE, 2, 0, DbType.String, ann.AutrePriseEnCharge));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_T2AUXLONG_COURS, 3, 0, DbType.String, ann.T2AuLongCours));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_HOSP_PLUS_DE_48H, 4, 0, DbType.String, ann.HospitPlus48));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_HOSPIT_PREVUE_NC, 5, 0, DbType.String, ann.HospitPrevue));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_RECOURS_SEANCE_KINE, 6, 0, DbType.String, ann.RecoursSeanceKine));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_RECOURS_SEANCE_PSYCHO, 7, 0, DbType.String, ann.RecoursSeancePsycho));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_RECOURS_SEANCE_ERGO, 8, 0, DbType.String, ann.RecoursSeanceErgo));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_ALIMENTATON_SPEC, 9, 0, DbType.String, ann.AlimentationSpec));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_HOSPITALISATION_A_DOMICILE, 10, 0, DbType.String, ann.HADTrim));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_ASSISTANCE_RESP, 11, 0, DbType.String, ann.HADAssistanceResp));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_NUTRITION_PARENTERALE, 12, 0, DbType.String, ann.HADNutritionParentérale));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_TRAIT_INTRA_THECAUX, 13, 0, DbType.String, ann.HADTraitIntra));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_SOINS_PALLIATIFS, 14, 0, DbType.String, ann.HADSoinsPalliatifs));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_CHIMIO, 15, 0, DbType.String, ann.HADChimio));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_NUTRITION_ENTERALE, 16, 0, DbType.String, ann.HADNutritionEntérale));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_PRISE_EN_CHARGE_DOULEUR, 17, 0, DbType.String, ann.HADPriseEnChargeDouleur));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_AUTRES_TRAITEMENTS, 18, 0, DbType.String, ann.HADAutresTraitements));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_PANSEMENT_COMPLEXE, 19, 0, DbType.String, ann.HADPansements));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_REEDUCATION_ORTHO, 20, 0, DbType.String, ann.HADRééducOrtho));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_REEDUCATION_NEURO, 21, 0, DbType.String, ann.HADRééducNeuro));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_SOINS_NURSING, 22, 0, DbType.String, ann.HADSoinsNursing));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_TRANSFUSION, 23, 0, DbType.String, ann.HADTransfusion));
                    _insert.ChampFormat.Add(new ChampFormat(Request.CHAMP_SURVEILLANCE_APLASIE, 24, 0, DbType.String, ann.HADSurveillanceAplasie));
                    _aInserer.Add(_insert);
                }
                // All rows go through a single INSERTION_VARCOMPL call. A false result is turned
                // into an exception naming the request, so the catch wraps it like any other
                // failure.
                if (!Etat.BaseEtab.Insertion(Requete.INSERTION_VARCOMPL, _aInserer))
                {
                    throw new Exception(string.Format(Message.ERREUR_INSERTION_TABLE, Requete.INSERTION_VARCOMPL));
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the recreation of the table, reaches the caller as a
                // QuateviaException with the save template.
                throw new QuateviaException(ex, Template.ENREG_VARIABLECOMPL_ERROR);
            }
        }

        /// <summary>
        /// Transformer une liste d'objets en type Variable_complementaire_ Domaine
        /// </summary>
        /// <param name="list">la liste d'objets</param>
        /// <returns>retourne liste de objet VariableCompl </returns>
        private List<VariableCompl> TransformationEnListObjet(List<List<object>> list)
        {
            List<VariableCompl> lstann = new List<VariableCompl>();
            try
            {
                // Each selected row is a list of column values, read by position: column 0 is Id,
                // 1 is IIR, 2 is NumAnonyme, and so on up to 27. A row with fewer than 28 values
                // throws, and that exception is wrapped.
                foreach (List<object> obj in list)
                {
                    VariableCompl v = new VariableCompl();
                    // Convert.ToInt32 returns 0 for null and throws for DBNull. Convert.ToString
                    // returns an empty string for either, so missing text columns become empty
                    // strings.
                    v.Id = Convert.ToInt32(obj[0]);
                    v.IIR = Convert.ToString(obj[1]);
                    v.NumAnonyme = Convert.ToInt32(obj[2]);
                    v.TypeHebergement = Convert.ToString(obj[3]);
                    v.TypePriseEnCharge = Convert.ToString(obj[4]);
                    v.AutrePriseEnCharge = Convert.ToString(obj[5]);
                    v.T2AuLongCours = Convert.ToString(obj[6]);
                    v.HospitPlus48 = Convert.ToString(obj[7]);
                    v.HospitPrevue = Convert.ToString(obj[8]);
                    v.RecoursSeanceKine = Convert.ToString(obj[9]);
                    // From column 10 onward the IDX_ constants serve as column numbers, two above
                    // the field's own index because Id and NumAnonyme come first. For example,
                    // IDX_AlimentationSpec (10) reads RecoursSeancePsycho, and
                    // IDX_HADSurveillanceAplasie (25) reads HADSoinsNursing.
                    v.RecoursSeancePsycho = Convert.ToString(obj[IDX_AlimentationSpec]);
                    v.RecoursSeanceErgo = Convert.ToString(obj[IDX_HADTrim]);
                    v.AlimentationSpec = Convert.ToString(obj[IDX_HADAssistanceResp]);
                    v.HADTrim = Convert.ToString(obj[IDX_HADNutritionParenterale]);
                    v.HADAssistanceResp = Convert.ToString(obj[IDX_HADTraitIntra]);
                    v.HADNutritionParentérale = Convert.ToString(obj[IDX_HADSoinsPalliatifs]);
                    v.HADTraitIntra = Convert.ToString(obj[IDX_HADChimio]);
                    v.HADSoinsPalliatifs = Convert.ToString(obj[IDX_HADNutritionEntérale]);
                    v.HADChimio = Convert.ToString(obj[IDX_HADPriseEnChargeDouleur]);
                    v.HADNutritionEntérale = Convert.ToString(obj[IDX_HADAutreTrait]);
                    v.HADPriseEnChargeDouleur = Convert.ToString(obj[IDX_HADPansementComplexe]);
                    v.HADAutresTraitements = Convert.ToString(obj[IDX_HADRééducOrtho]);
                    v.HADPansements = Convert.ToString(obj[IDX_HADRééducNeuro]);
                    v.HADRééducOrtho = Convert.ToString(obj[IDX_HADSoinsNursing]);
                    v.HADRééducNeuro = Convert.ToString(obj[IDX_HADTransfusion]);
                    v.HADSoinsNursing = Convert.ToString(obj[IDX_HADSurveillanceAplasie]);
                    // Columns 26 and 27 use literal indexes, since the IDX_ constants stop at 25.
                    v.HADTransfusion = Convert.ToString(obj[26]);
                    v.HADSurveillanceAplasie = Convert.ToString(obj[27]);
                    lstann.Add(v);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Persist.TRANSFORME_RESULTAT_ERROR);
            }
            return lstann;
        }

        /// <summary>
        /// Recréer la table de Variable_complementaire dans la base
        /// </summary>
        private void CreationTable()
        {
            // The table is dropped only when it exists, because && runs DropTable only after the
            // existence test succeeds. It is then always created, and a false from either call
            // becomes an exception naming the table, which callers wrap.
            if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_VARCOMPL) && !Etat.BaseEtab.DropTable(string.Format(Requete.DROP_TABLE, Requete.TABLE_VARCOMPL)))
            {
                throw new Exception(Message.ERREUR_DESTRUCTION_TABLE + Requete.TABLE_VARCOMPL);
            }
            if (!Etat.BaseEtab.CreationNouvelleTable(Requete.CREATION_TABLE_VARCOMPL))
            {
                throw new Exception(Message.ERREUR_CREATION_TABLE + Requete.TABLE_VARCOMPL);
            }
        }

        /// <summary>
        /// Supprimer les variables de la table du fichier variables complementaires
        /// </summary>
        public void SupprimerVarCompl()
        {
            try
            {
                // Deletes the rows but keeps the table. With no table there is nothing to delete,
                // and the method returns without error.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_VARCOMPL))
                {
                    // A false from ExecuterRequete is turned into an exception so that the catch
                    // below wraps it with the delete template.
                    if (!Etat.BaseEtab.ExecuterRequete(string.Format(Requete.DELETE_VARCOMPL)))
                    {
                        throw new Exception(Persist.SUPPRFICHIERVARCOMPLFAIL);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Template.ERROR_SUPPR_VAR_COMPLEMENTAIRE);
            }
        }

        /// <summary>
        /// Obtenir les variables de fichiers complementaires
        /// </summary>
        /// <returns>la liste des variables complémentaires</returns>
        public List<VariableCompl> ObtenirListeVarCompl()
        {
            try
            {
                // A missing table gives an empty list rather than an error, so callers can read
                // before the table has ever been created.
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_VARCOMPL))
                {
                    // Selects every stored row and maps it by column position through
                    // TransformationEnListObjet. Any mapping error arrives here already wrapped
                    // and is wrapped once more by the catch below.
                    return TransformationEnListObjet(Etat.BaseEtab.Selection(Requete.SELECT_VARCOMPL));
                }
                return new List<VariableCompl>();
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, Template.RECEUIL_VARCOMPL_OBTENIR_LISTE_VARCOMPL_EX);
            }
        }

        internal void AnnuleFichierImportVarCompl(int idFichier)
        {
            // Cancels import idFichier in two steps, each guarded by its own table-existence test.
            // First the file record is marked as cancelled, then the stored variable rows are
            // deleted.
            Format _param = new Format();
            EtapeSrv _eSrv = new EtapeSrv();
            try
            {
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_FICHIER))
                {
                    // The id is passed as an Int32 parameter of UPDATE_FICHIER_ANNULER_PARID, and
                    // the update runs only when the file table exists.
                    _param.ChampFormat.Add(new ChampFormat(Request.CHAMP_ID, 0, 0, System.Data.DbType.Int32, idFichier));
                    Etat.BaseEtab.ExecuterRequete(Requete.UPDATE_FICHIER_ANNULER_PARID, _param);
                }
                if (Etat.BaseEtab.VerificationTableExist(Requete.TABLE_VARCOMPL))
                {
                    // SupprimerVarCompl repeats the existence test itself. It keeps the table
                    // structure, so a later control still recreates the table before inserting.
                    this.SupprimerVarCompl();
                }
            }
            catch (Exception ex)
            {
                // A failure in either step is wrapped with the cancellation template. When the
                // update succeeded and the delete failed, the record stays marked as cancelled.
                throw new QuateviaException(ex, Template.RECEUIL_VARCOMPL_ANNUL_IMPORT_EX);
            }
        }
    }
}
