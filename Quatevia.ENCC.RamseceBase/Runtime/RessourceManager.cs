/*
 * Declares an internal class whose static constructor, instance constructor and static Initialize
 * method all have empty bodies and are marked with NoInlining so the JIT keeps them out of line.
 */
using System.Runtime.CompilerServices;

namespace Quatevia.ENCC.RamseceBase.Runtime
{
    internal class RessourceManager
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RessourceManager()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RessourceManager()
        {
        }
    }
}
