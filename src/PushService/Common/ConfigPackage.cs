using System;
using System.Collections.Generic;

namespace Jalvavel.Agent.PushService
{
    /// <summary>
    /// A configuration package: its active set and the push-tag type of each push-data version.
    /// </summary>
    internal class ConfigPackage
    {
        private readonly IDictionary<int, Type> m_PushTagTypes;

        public ConfigPackage(ConfigPackageSet activeSet, IDictionary<int, Type> pushTagTypes)
        {
            ActiveSet = activeSet;
            m_PushTagTypes = pushTagTypes;
        }

        public ConfigPackageSet ActiveSet
        {
            get;
            private set;
        }

        public Type GetPushTagType(int version)
        {
            return m_PushTagTypes[version];
        }

        public Type GetPushTagType()
        {
            return GetPushTagType(ActiveSet.PushDataVersion);
        }
    }
}
