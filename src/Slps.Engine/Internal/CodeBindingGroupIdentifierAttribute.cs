using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// Used to describe the identifier to use for product code binding(s)
    /// </summary>
    [AttributeUsage(
        validOn: AttributeTargets.Method, Inherited = false,
        AllowMultiple = false)]
    public class CodeBindingGroupIdentifierAttribute : Attribute
    {
        private readonly string _codeBindingGroupIdentifier;

        /// <summary>
        /// Constructor
        /// </summary>
        public CodeBindingGroupIdentifierAttribute(string codeBindingGroupIdentifier)
        {
            _codeBindingGroupIdentifier = codeBindingGroupIdentifier;
        }


        /// <summary>
        /// Gets the code binding group identifier.
        /// </summary>
        public string CodeBindingGroupIdentifier => _codeBindingGroupIdentifier;
    }
}
