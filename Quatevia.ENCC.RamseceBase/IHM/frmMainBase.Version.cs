using System.Windows.Forms;
using Quatevia.ENCC.RamseceBase.SERVICE;
using Quatevia.ePMSI;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// Signature de l'application et initialisation de la base établissement, redéfinies par le programme
    /// </summary>
    public partial class frmMainBase
    {
        /// <summary>
        /// Signature de l'application : l'environnement PMSI s'il est défini, sinon la signature de l'exécutable
        /// </summary>
        public virtual string CalcCtlVersion(string environnementPMSI)
        {
            // A non-empty PMSI environment name takes precedence and is shown upper-cased.
            if (!string.IsNullOrEmpty(environnementPMSI))
            {
                return environnementPMSI.ToUpper();
            }
            // Otherwise the signature is computed from the running executable file alone.
            return ControlIntegrite.CalculVersion(new string[] { Application.ExecutablePath });
        }

        /// <summary>
        /// Initialisation de la base de l'établissement en cours
        /// </summary>
        public virtual void InitBaseEtab()
        {
            new EtapeSrv().CreationTableEtape();
        }
    }
}
