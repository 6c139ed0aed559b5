using Jalvavel.Agent.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// A license that must be loaded/validated before the protected code in the application will execute.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    internal partial class License
        : ILicense, IHideObjectMembers
    {
        private string _name;
        private Func<IDictionary<string, string>> _properties;
        private Func<bool> _isEvaluation;
        private Func<DateTime> _issueDate;
        private Func<int> _revisionNumber;
        private Func<TimeSpan?> _gracePeriod;
        private Func<ILicenseAdvanced> _advanced;
        private Func<DateTime> _startDate;
        private Func<DateTime> _endDate;

        public bool Equals(License other) => IsSameType(other) && ((ILicense) this).ActivationKey == ((ILicense) other).ActivationKey;

        public override int GetHashCode() => ((object) ((ILicense) this).ActivationKey).GetHashCode();

        /// <summary>
        /// Determines whether the specified object is a license equal to this one.
        /// </summary>
        public override bool Equals(object obj) => IsSameType(obj) && Equals((License) obj);

        private bool IsSameType(object obj) => obj != null && obj.GetType() == GetType();

        /// <summary>
        /// Provides a string representation of a <see cref="License"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representation of a <see cref="License"/>.
        /// </returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "License( ActivationKey: {0})", ((ILicense) this).ActivationKey);
        }

        Type IHideObjectMembers.GetType() => base.GetType();
    }
}
