using System;
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing.Internal
{
    /// <summary>
    /// Defines properties that determine grace period license renewal information
    /// </summary>
    internal class LicenseRenewalProperties : ILicenseRenewal, IHideObjectMembers
    {
        private readonly Func<int> _graceExpirationRevisionCounter;
        private readonly Func<TimeSpan?> _gracePeriod;

        /// <summary>
        /// Constructor
        /// </summary>
        public LicenseRenewalProperties(Func<int> graceExpirationRevisionCounter, Func<TimeSpan?> gracePeriod)
        {
            _graceExpirationRevisionCounter = graceExpirationRevisionCounter;
            _gracePeriod = gracePeriod;
        }


        /// <summary>
        /// Gets the revision number of the license that triggered the grace expiration notification
        /// </summary>
        /// <value>
        /// The revision number of the license
        /// </value>
        int ILicenseRenewal.RevisionNumber => _graceExpirationRevisionCounter();

        /// <summary>
        /// Gets the amount of time prior to license expiration the grace period expiration notification should be displayed
        /// </summary>
        TimeSpan? ILicenseRenewal.GracePeriod => _gracePeriod();

        Type IHideObjectMembers.GetType() => base.GetType();
    }
}
