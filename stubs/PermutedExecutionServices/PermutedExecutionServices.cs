// STAND-IN for the protection runtime's entry point. The real runtime decrypts the protected
// method bodies from its encrypted buffer (_SVM_BUF.DAT) and runs them in its VM; neither the
// buffer nor the VM is in this source. This stand-in runs no body and returns null, so that the
// agent's exports can be composed and called.
using System;

namespace Jalvavel.Agent.Core.Execution
{
    public static class PermutedExecutionServices
    {
        public static object ExecuteMethod(object instance, string methodId, string permutationId, object[] parameters,
            Type[] typeArguments, Type[] methodTypeArguments)
        {
            return null;
        }
    }
}
