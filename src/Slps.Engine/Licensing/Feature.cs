using System;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Reflection;
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// Represents a feature that a user is entitled to use as defined in a license. 
    /// </summary>
    [Obfuscation(Exclude = false, Feature = "stringencryption")]       
    internal partial class Feature : IFeature, IHideObjectMembers
    {
        private object _name;
        private object _key;
        private DateTime? _expirationDate;
        private Func<DateTime?> _expirationDateFactory;

        /// <summary>
        /// Gets a value indicating the current license has expired for this feature.
        /// </summary>
        /// <value>
        /// A <see cref="DateTime"/> value indicatng the license's expiration value or <see langword="null" /> if the
        /// license does not expire.
        /// </value>
        DateTime? IFeature.ExpirationDate
        {
            get => _expirationDate;
        }

        /// <summary>
        /// Obsolete. Use <see cref="IFeature.ExpirationDate"/> instead
        /// </summary>
        DateTime IFeature.ValidUntil => _expirationDate == null ? DateTime.MaxValue : _expirationDateFactory().Value;

        /// <summary>
        /// Obsolete. Use <see cref="IFeature.ExpirationDate"/> instead
        /// </summary>
        DateTime? IFeature.EndDate => ((IFeature) this).ExpirationDate;

        Type IHideObjectMembers.GetType() => base.GetType();
    }
}
