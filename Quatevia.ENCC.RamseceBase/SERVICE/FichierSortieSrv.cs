/*
 * Builds an HTML summary of error reports for imported files. For each imported file with a
 * positive id, it tabulates the errors returned by ErreurSrv together with their share of the
 * file's lines, and adds that table as a report to a dsControle dataset. The dataset is then
 * written to XML, transformed into HTML with a stylesheet, and the XML file is deleted.
 */
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.ISERVICE;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    public class FichierSortieSrv : IFichierSortieSrv
    {
        
        public void GenererFichierSynthese(string nomfichierxml, string nomfichierhtml)
        {
            try
            {
                //Recuperer le contenu des fichiers traites
                FichierImportSrv fisrv = new FichierImportSrv();
                
                List<FichierImport> ficImpor = fisrv.RecupererFichierImporter();

                //liste des erreurs
                dsControle dsControlrapFiltre = new dsControle();
                // The dataset's current file is set to an empty entry with id 0 before any report
                // is added.
                dsControlrapFiltre.FichierEnControl = new FichierImport(0, "");
                ControlerSrv srv = new ControlerSrv();
                ErreurSrv erreursrv = new ErreurSrv();
              
                foreach (FichierImport fic in ficImpor)
                {
                    // Files with id 0 and files not marked ImportOK are left out of the summary.
                    if (fic.Id > 0 && fic.ImportOK)
                    {
                        Rapport rap = new Rapport();
                        rap.NumRapport = "Rapport_" + fic.Id.ToString();
                        rap.Description = fic.TitreFichier;

                        DataTable dt = new DataTable();
                        dt.Columns.Add("niveau");
                        dt.Columns.Add("erreur");
                        dt.Columns.Add("numErreur");
                        dt.Columns.Add("occurence");

                        foreach (List<object> erreur in erreursrv.RecupererListeErreurSynthese(fic.Id))
                        {
                            DataRow datarow = dt.NewRow();
                            datarow[0] = Convert.ToString(erreur[0]);
                            datarow[1] = Convert.ToString(erreur[1]);
                            datarow[2] = Convert.ToInt32(erreur[2]);
                            // Share of lines in error: for example, 3 errors over 200 lines gives
                            // 0.015, shown as 1.5%. A NbLignes of zero makes the decimal division
                            // throw, and that error is rethrown wrapped.
                            decimal frequence = Convert.ToDecimal(erreur[2]) / fic.NbLignes;
                            datarow[3] = (frequence * 100).ToString("#0.0") + "%";
                            dt.Rows.Add(datarow);
                        }
                        rap.DonneesRapport = dt;

                        srv.AjouterRapportDsControl(ref dsControlrapFiltre, rap);
                    }
                }

                dsControlrapFiltre.WriteXml(nomfichierxml);

                //generer html 
                XslCompiledTransform myXslTrans = new XslCompiledTransform();
                // The stylesheet is read from RESSOURCES\FichierSystemes under the application's
                // startup folder.
                myXslTrans.Load(Application.StartupPath + @"\RESSOURCES\FichierSystemes\Syntheserapports.xsl");
                myXslTrans.Transform(nomfichierxml, nomfichierhtml);
                //suppression du fichier xml
                if (File.Exists(nomfichierxml))
                {
                    // Deletion comes after the transform, so if the transform throws, the XML file
                    // stays on disk.
                    File.Delete(nomfichierxml);
                }
            }
            catch (Exception ex)
            {
                throw new QuateviaException(ex, "ENCC.RamseceBase.SERVICE.FichierSortieSrv.GenererFichierSynthese");
            }
        }
    }
}
