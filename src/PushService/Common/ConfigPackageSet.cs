namespace Jalvavel.Agent.PushService
{
    /// <summary>
    /// The push settings of a configuration package set.
    /// </summary>
    internal class ConfigPackageSet
    {
        public ConfigPackageSet(bool hasPushData, bool validatePushData, bool isDataAssociatedWithCurrentClient, int pushDataVersion)
        {
            HasPushData = hasPushData;
            ValidatePushData = validatePushData;
            IsDataAssociatedWithCurrentClient = isDataAssociatedWithCurrentClient;
            PushDataVersion = pushDataVersion;
        }

        public bool HasPushData
        {
            get;
            private set;
        }

        public bool ValidatePushData
        {
            get;
            private set;
        }

        public bool IsDataAssociatedWithCurrentClient
        {
            get;
            private set;
        }

        public int PushDataVersion
        {
            get;
            private set;
        }
    }
}
