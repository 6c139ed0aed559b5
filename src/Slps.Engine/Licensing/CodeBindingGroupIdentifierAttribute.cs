namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// Used to describe the identifier to use for product code binding(s)
    /// </summary>
    public class ProductCodeBindingGroupIdentifierAttribute : CodeBindingGroupIdentifierAttribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductCodeBindingGroupIdentifierAttribute(string codeBindingGroupIdentifier)
            : base(codeBindingGroupIdentifier)
        {
        }
    }
}
