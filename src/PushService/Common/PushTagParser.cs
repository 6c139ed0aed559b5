/*
 * Reads push-data settings from a ConfigPackage's active set. Initialize must run before any
 * property or GetPushTagType is used; each of them checks for a captured set and throws
 * InternalErrorException without one. The set is captured only once, so a later change of
 * ActiveSet is seen only after calling Initialize again. The flags come from the captured set,
 * while push tag types are looked up on the package itself.
 */
using System;
using Jalvavel.Agent.Core.Contract;
using Slps.Engine;

namespace Jalvavel.Agent.PushService
{
    internal class PushTagParser : IPushTagParser
    {
        private readonly ConfigPackage m_ConfigPackage;
        private ConfigPackageSet m_ConfigPackageSet;

	    public PushTagParser(ConfigPackage configPackage)
        {
            if(configPackage == null)
            {
                throw new VerifyFailedException(new ArgumentNullException(), "{{CD535096-457D-4b1d-834F-CFDDDDAAD1A2}}");
            }

            m_ConfigPackage = configPackage;
        }

        public void Initialize()
        {
            // If ActiveSet is null, the parser stays uninitialized and every accessor keeps
            // throwing.
            m_ConfigPackageSet = m_ConfigPackage.ActiveSet;
        }

        public bool IsPushTagParserRequired
        {
            get
            {
                EnsureInitialized();
                return m_ConfigPackageSet.HasPushData;
            }
        }

        public bool ValidatePushData
        {
            get
            {
                EnsureInitialized();
                return m_ConfigPackageSet.ValidatePushData;
            }
        }

        public bool IsDataForCurrentClient
        {
            get
            {
                EnsureInitialized();
                return m_ConfigPackageSet.IsDataAssociatedWithCurrentClient;
            }
        }

        public int PushDataVersion
        {
            get
            {
                EnsureInitialized();
                return m_ConfigPackageSet.PushDataVersion;
            }
        }

        /// <summary>
        /// EnsureInitialized runs even though the lookup uses the package rather than the set, so
        /// this too needs Initialize first.
        /// </summary>
        public Type GetPushTagType(int version)
        {
            EnsureInitialized();
            return m_ConfigPackage.GetPushTagType(version);
        }

        public Type PushTagType
        {
            get
            {
                EnsureInitialized();
                return m_ConfigPackage.GetPushTagType();
            }
        }

        private void EnsureInitialized()
        {
            if (m_ConfigPackageSet == null)
            {
                throw new InternalErrorException("{4AD7ACC5-FEDE-4d88-8D2C-C4399F0765C1}");
            }
        }
    }
}
