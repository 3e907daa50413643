/*
 * Sends trace, fatal and query messages to three named log4net loggers. On first use it prepares a
 * log folder under the user's roaming application data, deletes the files directly inside it, and
 * creates a year/month subfolder. It then retargets the configured rolling file appenders into
 * that subfolder. The loggers are fetched before the try block, so the three methods still work if
 * folder setup or appender retargeting throws and the empty catch swallows it.
 */
using System;

namespace Quatevia.ENCC.RamseceBase.COMMON
{
    public class LogManager
    {
        private static readonly log4net.ILog traceLogger;
        private static readonly log4net.ILog errorLogger;
        private static readonly log4net.ILog queryLogger;

        static LogManager()
        {
            traceLogger = log4net.LogManager.GetLogger("traceLogger");
            errorLogger = log4net.LogManager.GetLogger("errorLogger");
            queryLogger = log4net.LogManager.GetLogger("queryLogger");
            try
            {
                string reps;
                // Plain concatenation with no separator added, so the REPTEMPLOG_ setting has to
                // supply its own leading backslash.
                reps = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.Configuration.ConfigurationManager.AppSettings["REPTEMPLOG_"] + System.Configuration.ConfigurationManager.AppSettings["APP_NAME"];
                if (!(System.IO.Directory.Exists(reps)))
                {
                    System.IO.Directory.CreateDirectory(reps);
                }
                else
                {
                    // GetFiles lists only top-level files, so earlier year/month subfolders and
                    // their logs are kept.
                    foreach (string fichier in System.IO.Directory.GetFiles(reps))
                    {
                        System.IO.File.Delete(fichier);
                    }
                }

                DateTime now = DateTime.Now;
                // A month value of 3 is padded to "03", giving a path like ...\<year>\03\ with a
                // trailing backslash.
                reps = reps + "\\" + now.Year.ToString() + "\\" + now.Month.ToString("00") + "\\";
                if (!(System.IO.Directory.Exists(reps)))
                {
                    System.IO.Directory.CreateDirectory(reps);
                }

                // Configuration must be loaded before the loop, otherwise the repository holds no
                // appenders to retarget.
                log4net.Config.XmlConfigurator.Configure();
                foreach (log4net.Appender.IAppender app in traceLogger.Logger.Repository.GetAppenders())
                {
                    // The cast assumes every appender is a RollingFileAppender; any other type
                    // throws, and the catch ends retargeting for the remaining appenders.
                    log4net.Appender.RollingFileAppender fileApp = (log4net.Appender.RollingFileAppender)app;
                    string typefichier = "";

                    if (fileApp.Name == "LogErreur")
                    {
                        typefichier = "\\QuateviaLogErreur.log";
                    }
                    else if (fileApp.Name == "Logkpi"){
                        typefichier = "\\QuateviaLogkpi.log";
                    }
                    else if (fileApp.Name == "LogUtilisateur")
                    {
                        typefichier = "\\QuateviaLogUtilisateur.log";
                    }
                    fileApp.File=reps+ typefichier;
                    // Without ActivateOptions the new File value is not applied and the appender
                    // keeps writing to its old path.
                    fileApp.ActivateOptions();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void trace(String message)
        {
            traceLogger.Debug(message);
        }

        public static void fatal(String message)
        {
            errorLogger.Fatal(message);
        }

        public static void query(String query)
        {
            queryLogger.Info(query);
        }
    }
}
