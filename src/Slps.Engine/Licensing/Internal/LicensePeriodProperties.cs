using System;
using Jalvavel.Agent.Exceptions;
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing.Internal
{
    internal class LicensePeriodProperties : ILicensePeriod, IHideObjectMembers
    {
        private readonly Func<IKey> _key;

        public LicensePeriodProperties(Func<IKey> key)
        {
            _key = key;
        }


        /// <summary>
        /// Gets the start date of the license period (Always marked as a local value)
        /// </summary>
        /// <value>The license start date</value>
        DateTime ILicensePeriod.StartDate => DateTime.SpecifyKind(_key().BeginDate, DateTimeKind.Local);

        /// <summary>
        /// Gets the end date of the license period if the license expires (Always marked as a local value)
        /// </summary>
        /// <value>The license end date or null if the license does not expire</value>
        DateTime? ILicensePeriod.EndDate
        {   
            get
            {
                var dt = _key().Period.EndDate;
                return dt.IsNull() ? (DateTime?) null : DateTime.SpecifyKind(dt, DateTimeKind.Local);
            }
        }

        Type IHideObjectMembers.GetType() => base.GetType();
    }   
}
