using System.ComponentModel;

namespace Quatevia.ENCC.RamseceBase.COMMON
{
    /// <summary>
    /// Liste d'objets métier, utilisable comme source de données d'une grille (notifie les ajouts et suppressions)
    /// </summary>
    public class QuateviaList<T> : BindingList<T>
    {
    }
}
