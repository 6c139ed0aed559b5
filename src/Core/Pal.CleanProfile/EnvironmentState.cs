/*
 * Holds an untyped value and gives private access to the assembly that defines this type.
 */
using System.Reflection;

namespace Jalvavel.Agent.PAL
{
    internal class EnvironmentState205cf
    {
        private object value;

        private static Assembly ThisAssembly
        {
            get
            {
                return typeof(EnvironmentState205cf).Assembly;
            }
        }

        public EnvironmentState205cf()
        {
        }
    }
}
