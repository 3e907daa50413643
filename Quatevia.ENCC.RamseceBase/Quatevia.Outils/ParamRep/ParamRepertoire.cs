using Quatevia.Outils.ParamRep.Properties;

namespace Quatevia.Outils.ParamRep
{
    /// <summary>
    /// Paramètres des répertoires de travail et de sauvegarde (enregistrés dans les paramètres utilisateur)
    /// </summary>
    public class ParamRepertoire
    {
        /// <summary>
        /// Délégué appelé après l'enregistrement de nouveaux répertoires
        /// </summary>
        public delegate void DelegEnregistrer();

        /// <summary>
        /// Static and shared by every instance; null means nothing is notified.
        /// </summary>
        public static DelegEnregistrer MethodeDelegEnregistrer;

        /// <summary>
        /// Fichier (relatif au répertoire de travail) dont la présence signale un répertoire de travail existant
        /// </summary>
        public static string FichierVerifPresence;

        public ParamRepertoire()
        {
        }

        public ParamRepertoire(string repTravail, string fichierControle, string repSauvegarde)
        {
            // Assigned unconditionally, so an empty fichierControle here clears the previous
            // value, which SaveParamRepertoire alone would keep.
            FichierVerifPresence = fichierControle;
            SaveParamRepertoire(repTravail, repSauvegarde, fichierControle);
        }

        /// <summary>
        /// Répertoire de travail enregistré
        /// </summary>
        public string RepertoireTravail
        {
            get { return Settings.Default.RepertoireTravail; }
        }

        /// <summary>
        /// Répertoire de sauvegarde enregistré
        /// </summary>
        public string RepertoireSauvegarde
        {
            get { return Settings.Default.RepertoireSauvegarde; }
        }

        /// <summary>
        /// Enregistre les répertoires (terminés par \)
        /// </summary>
        public static void SaveParamRepertoire(string repTravail, string repSauvegarde, string fichierControle)
        {
            // Null or empty leaves the current value; frmParam passes "" for this reason.
            if (!string.IsNullOrEmpty(fichierControle))
            {
                FichierVerifPresence = fichierControle;
            }
            Settings.Default.RepertoireTravail = Terminer(repTravail);
            Settings.Default.RepertoireSauvegarde = Terminer(repSauvegarde);
            // Without Save the new values last only until the application exits.
            Settings.Default.Save();
        }

        private static string Terminer(string repertoire)
        {
            // "C:\Travail" becomes "C:\Travail\"; "D:/x/" is unchanged; "" becomes "\"; null
            // throws.
            return repertoire.EndsWith("\\") || repertoire.EndsWith("/") ? repertoire : repertoire + "\\";
        }
    }
}
