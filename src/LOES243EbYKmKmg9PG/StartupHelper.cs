/*
 * Declares a helper whose constructor hands the new instance to a private static method; that
 * method and Reset have empty bodies, so neither changes any state.
 */
using System.Windows.Forms;
using LOES243EbYKmKmg9PG;

namespace LOES243EbYKmKmg9PG
{
    internal partial class StartupHelper
    {
        private static bool initialized;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Reset() {
        }

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StartupHelper()
        {
            Lt7Bi42ofc89846pJpeq(this);
        }

        private static void Lt7Bi42ofc89846pJpeq(StartupHelper helper)
        {
        }
    }

}
