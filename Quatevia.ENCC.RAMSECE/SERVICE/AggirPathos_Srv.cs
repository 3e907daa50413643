/*
 * Validates an imported Aggir Pathos XML file against the current establishment's resident list,
 * records every problem in a dsControle report, and publishes or discards output files depending
 * on the result. Importer checks that the file exists and hands it to ControlerFichierAggirPathos.
 * That method clears earlier outputs and streams the XML node by node. It mirrors each node into
 * an anomaly file, writes resident ids in place of NUMFP values, and checks sex and age against
 * the matched resident. A single fichError flag, built up from per-node erroLigne flags and from
 * exceptions, decides in the finally block whether the input is copied out or the outputs are
 * deleted. The report is then saved, the workflow step updated through GererEtapeApresControles,
 * and the menu refreshed.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.IHM;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ENCC.RAMSECE.DOMAINE;

#endregion

namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    class AggirPathos_Srv : ControlerSrv
    {
        /// <summary>
        /// Set once in the constructor to "DetailErreursAggirPathos_1.xml" and passed to
        /// EnregistrerDsControl as the name of the error-detail file.
        /// </summary>
        private string nomFicDetailErreurs;

        public string NomFichierDetailErreurs
        {
            get
            {
                return nomFicDetailErreurs;
            }
        }

        /// <summary>
        /// Reloaded at each control run; matched against the file by NumFP padded to four digits.
        /// </summary>
        private QuateviaList<Resident> _listeResident;

        private Resident_Srv _residentSrv;

        /// <summary>
        /// Mirror of the input written while parsing; it is kept after a clean run and deleted when
        /// any error was found.
        /// </summary>
        public string nomFicSortieANO;

        /// <summary>
        /// Receives a straight copy of the input file, only when the control finds no error.
        /// </summary>
        public string NomFicSortiePathos;

        /// <summary>
        /// Computed on each access by plain concatenation, so RepFichierIn must already end with a
        /// path separator.
        /// </summary>
        public string FichierRepIn
        {
            get
            {
                return Etat.EtabEnCours.RepFichierIn + "NomFichierResidentKO.xml";
            }
        }

        /// <summary>
        /// All paths except FichierRepIn are computed here from Etat.EtabEnCours, so they stay
        /// fixed for the life of this instance.
        /// </summary>
        public AggirPathos_Srv()
        {
            nomFicDetailErreurs = string.Concat("DetailErreursAggirPathos_", 1, ".xml");
            _residentSrv = new Resident_Srv();
            nomFicSortieANO = string.Concat(Etat.EtabEnCours.RepExportFicSortie, "AggirPathos_ANO.xml");
            NomFicSortiePathos = string.Concat(Etat.EtabEnCours.RepExportFicSortie, "AggirPathos.xml");
        }

        #region Public Methods

        /// <summary>
        /// Throws QuateviaInfoException when the file is missing, before any output is touched;
        /// otherwise returns the report filled by ControlerFichierAggirPathos.
        /// </summary>
        public dsControle Importer(string nomfichier)
        {
            var datasetRapport = new dsControle();
            try
            {
                if (!File.Exists(nomfichier))
                {
                    throw new QuateviaInfoException("Fichier inexistant", "Veuillez charger un fichier Aggir Pathos valide");
                }

                ControlerFichierAggirPathos(ref datasetRapport, nomfichier);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return datasetRapport;
        }

        #endregion Public Methods

        #region Private Methods

        private void ControlerFichierAggirPathos(ref dsControle datasetRapport, string nomfichier)
        {
            var fileOut = (XmlTextWriter)null;
            StreamReader sw = null;
            XmlTextReader xread = null;
            // Attached before any check, so the saved report names the file even when processing
            // fails early.
            datasetRapport.FichierEnControl = new FichierImport(1, nomfichier);
            // erroLigne is reset for each node, fichError accumulates over the whole run,
            // maxligneLu keeps the last line read, and residentTrouve records whether any NUMFP
            // appeared.
            var erroLigne = false;
            var fichError = false;
            var maxligneLu = 0;
            var residentTrouve = false;
            try
            {
                try
                {
                    // Clearing earlier outputs is required because the File.Copy calls in the
                    // finally block do not overwrite; read-only attributes are reset first because
                    // File.Delete refuses read-only files.
                    if (!Directory.Exists(Etat.EtabEnCours.RepExportFicSortie))
                    {
                        Directory.CreateDirectory(Etat.EtabEnCours.RepExportFicSortie);
                    }

                    if (File.Exists(nomFicSortieANO))
                    {
                        File.Delete(nomFicSortieANO);
                    }

                    if (File.Exists(NomFicSortiePathos))
                    {
                        File.SetAttributes(NomFicSortiePathos, FileAttributes.Normal);
                        File.Delete(NomFicSortiePathos);
                    }

                    if (!Directory.Exists(Etat.EtabEnCours.RepFichierIn))
                    {
                        Directory.CreateDirectory(Etat.EtabEnCours.RepFichierIn);
                    }

                    if (File.Exists(FichierRepIn))
                    {
                        File.SetAttributes(FichierRepIn, FileAttributes.Normal);
                        File.Delete(FichierRepIn);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }

                sw = new StreamReader(nomfichier, Encoding.UTF8);
                xread = new XmlTextReader(sw);
                // A null resolver keeps the reader from fetching external resources such as DTDs
                // referenced by the file.
                xread.XmlResolver = null;

                try
                {
                    // The first node must be an XML declaration, so well-formed XML without "<?xml
                    // ...?>" is rejected too; any read failure is turned into the same exception
                    // with fichError set.
                    xread.Read();
                    if ((xread.NodeType != XmlNodeType.XmlDeclaration) || (xread.NodeType == XmlNodeType.None))
                    {
                        throw new QuateviaException("Fichier non valide", "Le fichier n'est pas au format xml", false);
                    }
                }
                catch (Exception)
                {
                    fichError = true;
                    throw new QuateviaException("Fichier non valide", "Le fichier n'est pas au format xml", false);
                }

                // Opened only after the header check; WriteStartDocument(true) writes a standalone
                // declaration.
                fileOut = new XmlTextWriter(nomFicSortieANO, Encoding.UTF8);
                fileOut.WriteStartDocument(true);
                _listeResident = _residentSrv.ObtenirListeResident();

                // Keys are NUMFP values padded to four digits and values are line numbers; used
                // for duplicate detection and, after the loop, for finding residents missing from
                // the file.
                var listeNumFPControles = new Dictionary<string, int>();
                // Persists across iterations: each NUMFP replaces it, and the SEXE and AGE nodes
                // that follow are checked against it until the next NUMFP.
                var unResident = new Resident();
                while (xread.Read())
                {
                    erroLigne = false;
                    var valueBalise = xread.Value;
                    var nameBalise = xread.Name;

                    // ReadString leaves the reader on the closing tag, so the end-element step
                    // further down closes the element opened here within the same iteration.
                    if (nameBalise == "NomFichierResident")
                    {
                        var lue4 = xread.ReadString().Trim();
                        // Round-trips the text through the system default encoding and UTF-8; pure
                        // ASCII comes back unchanged, and any difference only adds a non-blocking
                        // INFO entry.
                        var valeurUtf8 = System.Text.Encoding.Default.GetBytes(lue4);
                        var valeurEncodee = System.Text.Encoding.UTF8.GetString(valeurUtf8);

                        if (valeurEncodee != lue4)
                        {
                            this.AjouterErreurDsControl(datasetRapport, "GEN", "INFO", lue4, false, xread.LineNumber);
                        }
                        fileOut.WriteStartElement(xread.Name);
                        fileOut.WriteString(lue4);
                    }

                    // An empty value raises both NUM10 and NUM61, since TryParse also fails; "0"
                    // or "-3" raise only NUM61.
                    if (nameBalise == "NUMFP")
                    {
                        residentTrouve = true;
                        var lue1 = xread.ReadString().Trim();
                        if (lue1 == string.Empty)
                        {
                            this.AjouterErreurDsControl(datasetRapport, "INF06", "NUM10", lue1, true, xread.LineNumber);
                            erroLigne = true;
                        }

                        var numFPlu = 0;
                        if (!int.TryParse(lue1, out numFPlu) || (numFPlu <= 0))
                        {
                            this.AjouterErreurDsControl(datasetRapport, "INF06", "NUM61", lue1, true, xread.LineNumber);
                            erroLigne = true;
                        }

                        var residentID = "";
                        unResident = new Resident();
                        if (!erroLigne)
                        {
                            // Padding makes "12" and "0012" the same key "0012"; a duplicate is
                            // reported as NUM90 but is still looked up in the resident list.
                            var numfp = lue1.Trim().PadLeft(4, '0');
                            if (!(listeNumFPControles.ContainsKey(numfp)))
                            {
                                listeNumFPControles.Add(numfp, xread.LineNumber);
                            }
                            else
                            {
                                this.AjouterErreurDsControl(datasetRapport, "INF06", "NUM90", lue1, true, xread.LineNumber);
                                erroLigne = true;
                            }

                            var trouve = false;

                            // Linear search that takes the first resident whose padded NumFP
                            // matches.
                            foreach (var unr in _listeResident)
                            {
                                if (unr.NumFP.ToString().PadLeft(4, '0') == numfp)
                                {
                                    trouve = true;
                                    residentID = unr.Id.ToString();
                                    unResident = unr;
                                    break;
                                }
                            }

                            if (!trouve)
                            {
                                this.AjouterErreurDsControl(datasetRapport, "INF06", "R012", lue1, true, xread.LineNumber);
                                erroLigne = true;
                            }
                        }

                        // The anomaly file gets the resident id, or an empty string when NUMFP was
                        // invalid or matched no resident.
                        fileOut.WriteStartElement(xread.Name);
                        fileOut.WriteString(residentID);
                    }

                    // SEXE and AGE are checked only while the current resident has a positive Id.
                    if (unResident.Id > 0)
                    {
                        if (nameBalise == "SEXE")
                        {
                            var lue2 = xread.ReadString().Trim();

                            // Exact, case-sensitive comparison of the trimmed value.
                            if (unResident.Sexe != lue2)
                            {
                                this.AjouterErreurDsControl(datasetRapport, "INF06", "PAT53", "Num FP  "
                                    + unResident.NumFP
                                    + "   La valeur  "
                                    + lue2
                                    + "  renseigné pour le sexe est incohérente avec le sexe indiquée dans la table des effectifs :  "
                                    + unResident.Sexe + " pour l'IIR "
                                    + unResident.IIR + ".", true, xread.LineNumber);
                                erroLigne = true;
                            }

                            fileOut.WriteStartElement(xread.Name);
                            fileOut.WriteString(lue2);
                        }

                        if (nameBalise == "AGE")
                        {
                            var lue3 = xread.ReadString().Trim();
                            var lue3Int = 0;
                            if (!int.TryParse(lue3, out lue3Int))
                            {
                                this.AjouterErreurDsControl(datasetRapport, "INF06", "PAT48", lue3, true, xread.LineNumber);
                                erroLigne = true;
                            }
                            else
                            {
                                // Accepts the recorded age or one year less; with Age 80, 80 and
                                // 79 pass while 81 and 78 raise PAT49.
                                if ((lue3Int != unResident.Age) && (lue3Int != (unResident.Age - 1)))
                                {
                                    this.AjouterErreurDsControl(datasetRapport, "INF06", "PAT49", "Num FP "
                                        + unResident.NumFP
                                        + "  La valeur  "
                                        + lue3
                                        + "  renseigné pour l'age est incohérente avec l'âge indiquée dans la table des effectifs  :  "
                                        + unResident.Age + " pour l'IIR "
                                        + unResident.IIR + ".", true, xread.LineNumber);
                                    erroLigne = true;
                                }
                            }
                            fileOut.WriteStartElement(xread.Name);
                            fileOut.WriteString(lue3);
                        }
                    }

                    // Generic mirroring of whitespace, elements opened with an empty value, text,
                    // and end tags; attributes are not copied.
                    if ((xread.Name == string.Empty) && (xread.NodeType == XmlNodeType.Whitespace))
                    {
                        fileOut.WriteWhitespace(valueBalise);
                    }

                    if ((xread.Name != string.Empty) && (xread.NodeType == XmlNodeType.Element) && (valueBalise == ""))
                    {
                        fileOut.WriteStartElement(xread.Name);
                    }

                    if ((xread.NodeType == XmlNodeType.Text) && (valueBalise != ""))
                    {
                        fileOut.WriteString(valueBalise);
                    }

                    if ((xread.Name != string.Empty) && (xread.NodeType == XmlNodeType.EndElement))
                    {
                        fileOut.WriteEndElement();
                    }

                    // Holds the last line reached, which is passed to EnregistrerDsControl as the
                    // number of lines read.
                    maxligneLu = xread.LineNumber;
                    fichError |= erroLigne;
                }

                // erroLigne is reused for the end-of-file checks: no NUMFP at all, or a listed
                // resident absent from the file.
                erroLigne = false;
                if (!residentTrouve)
                {
                    this.AjouterErreurDsControl(datasetRapport, "GEN", "aucun résident", null, true, xread.LineNumber);
                    erroLigne = true;
                }

                if (residentTrouve)
                {
                    foreach (var unr in _listeResident)
                    {
                        if (!listeNumFPControles.ContainsKey(unr.NumFP.ToString().PadLeft(4, '0')))
                        {
                            this.AjouterErreurDsControl(datasetRapport, "FPM43", "Le NumFP suivant manque dans le fichier", unr.NumFP.ToString(), true, xread.LineNumber);
                            erroLigne = true;
                        }
                    }
                }

                if (erroLigne)
                {
                    fichError = true;
                }

                // WriteEndDocument closes any elements still open in the anomaly file.
                fileOut.WriteEndDocument();
                return;
            }
            catch (QuateviaException ex)
            {
                fichError = true;
                throw ex;
            }
            catch (Exception ex)
            {
                fichError = true;
                throw new QuateviaException(ex, "Erreur lors de l'importation du fichier Aggir Pathos");
            }
            finally
            {
                // The reader is closed before the input is copied, so File.Copy is not blocked by
                // the open stream.
                if (sw != null)
                {
                    sw.Close();
                }

                if (xread != null)
                {
                    xread.Close();
                }

                if (fileOut != null)
                {
                    fileOut.Close();
                }

                // On success the input file itself, not the mirror, is copied to the export and
                // input folders.
                if (!(fichError))
                {
                    File.Copy(nomfichier, NomFicSortiePathos);
                    File.Copy(nomfichier, FichierRepIn);
                }
                else
                {
                    if (File.Exists(nomFicSortieANO))
                    {
                        File.Delete(nomFicSortieANO);
                    }

                    if (File.Exists(NomFicSortiePathos))
                    {
                        File.Delete(NomFicSortiePathos);
                    }
                }

                // Runs on every exit from the control, so the report, step status and menu are
                // updated after failures too.
                this.EnregistrerDsControl(datasetRapport, fichError, maxligneLu, this.nomFicDetailErreurs);
                GererEtapeApresControles(!fichError);
                TreeViewMenu.GetInstance().GererAffichageMenu();
            }
        }

        /// <summary>
        /// A valid control marks the import step validated; otherwise new Etape values are written
        /// for both the import step and the transmission step. Any failure is wrapped in a
        /// QuateviaException.
        /// </summary>
        private void GererEtapeApresControles(bool EtapeValide)
        {
            try
            {
                var etapeSrv = new EtapeSrv();
                if (EtapeValide)
                {
                    etapeSrv.ValiderEtape(EnumEtape.C_IMPORT_AGGIR);
                }
                else
                {
                    etapeSrv.MAJEtape(new Etape(EnumEtape.C_IMPORT_AGGIR, true, false));
                    etapeSrv.MAJEtape(new Etape(EnumEtape.Z_TRANSMISSION, false, false));
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "Erreur lors de l'enregistrement de l'étape");
            }
        }

        #endregion Private Methods
    }
}
