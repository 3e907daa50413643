namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Contexte des erreurs des services de chargement des fichiers
    /// </summary>
    public class Trace
    {
        /// <summary>
        /// Created on the first call to GetInstance and then reused for the rest of the process.
        /// </summary>
        private static Trace _instance;

        public static Trace GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Trace();
            }
            return _instance;
        }

        /// <summary>
        /// Contexte d'une erreur : la méthode et la date
        /// </summary>
        public string GenererTrace(string methode)
        {
            // The "G" format follows the current culture, so the date part of the trace differs
            // between machines.
            return "RecueilETPCalc_Srv." + methode + " (" + System.DateTime.Now.ToString("G") + ")";
        }
    }
}
