namespace Jalvavel.Agent.PAL
{
    internal partial class EnvironmentCache205cf
    {
        private static EnvironmentCache205cf Init()
        {
            return new EnvironmentCache205cf { state = new EnvironmentState205cf() };
        }
    }
}
