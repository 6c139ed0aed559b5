/*
 * Exposes one shared cache through Instance, which Init builds inside a nested class's static
 * constructor. Init therefore runs when Instance is first read, and the runtime runs it once.
 */
namespace Jalvavel.Agent.PAL
{
    internal partial class EnvironmentCache205cf
    {
        private EnvironmentState205cf state;

        public EnvironmentCache205cf()
        {
        }

        public static EnvironmentCache205cf Instance
        {
            get
            {
                return EnvirCacheCleanProfileSingleton205cf.instance;
            }
        }

        private static class EnvirCacheCleanProfileSingleton205cf
        {
            internal static readonly EnvironmentCache205cf instance;

            static EnvirCacheCleanProfileSingleton205cf()
            {
                instance = Init();
            }
        }
    }
}
