using System;

namespace Jalvavel.Agent.Core.Contract
{
    internal interface IPushTagParser
    {
        void Initialize();

        bool IsPushTagParserRequired { get; }

        bool ValidatePushData { get; }

        bool IsDataForCurrentClient { get; }

        int PushDataVersion { get; }

        Type GetPushTagType(int version);

        Type PushTagType { get; }
    }
}
