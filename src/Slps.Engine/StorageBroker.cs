/*
 * Loads the license data kept next to an assembly and turns it into a runtime dictionary.
 * GetRuntimeDictionary first calls GetBuffer, which opens _SVM_BUF.DAT in the directory given by
 * assemblyLocation through a BufferReader. GetBuffer then extracts the bytes for the activation
 * key. GetRuntimeDictionary passes those bytes, the engine parameters and a configuration store to
 * LicenseFileHierarchy. The reader and the bytes are each obtained through
 * AssemblyVariables.EnsureEntry under a fixed key.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO.Abstractions;
using System.Reflection;
using ApplicationModel.Internal;
using Code.Assets.Storage.Configuration;
using Dynamitey;
using Dynamitey.DynamicObjects;
using Isps.Engine.Configuration;
using Isps.Engine.Internal.Configuration;
using Knf.SecureLicensing.Internal;
using Jalvavel.Agent.ApplicationModel;
using Jalvavel.Agent.ApplicationModel.Internal;
using Jalvavel.Agent.ApplicationModel.Internal.OperatingSystem;
using Jalvavel.Agent.Assets.Storage;
using Jalvavel.Agent.Licensing.Internal;
using Jalvavel.Agent.Licensing.Internal.Keys;
using Jalvavel.Agent.Licensing.Internal.Keys.Onboarding;
using Slps.Engine.Licensing.Internal.Keys;
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Storage.Model;
using Sp.Localization;
using Slps.Engine;
using Slps.Engine.Execution.Internal;
using Jalvavel.Agent.Configuration;
using Isps.Configuration;
using Jalvavel.Agent.Internal;
using Slps.Internal.Configuration;

namespace Jalvavel.Agent.Storage
{
    /// <summary>
    /// Use only one buffer reader for getting the license data and ensure this buffer reader is trusted. 
    /// It's cached so does not get read again and the _SVM_BUF.dat is only used the one time.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    internal class StorageBroker
    {
        /// <summary>
        /// Keeps one BufferReader per assembly location; a concurrency level of 1 and an initial
        /// capacity of 2 size it for very few entries.
        /// </summary>
        private readonly ConcurrentDictionary<string, BufferReader> _runtimeBuffers = new ConcurrentDictionary<string, BufferReader>(1, 2);

        public object GetRuntimeDictionary(IExecutionEngineParams executionEngineParams, Guid licenseActivationKey, string assemblyLocation, System.Reflection.Assembly assembly)
        {
            var buffer = GetBuffer(licenseActivationKey, assemblyLocation, assembly);

            var licenseFile = new LicenseFileHierarchy(null);
            // ConfigurationStoreFactory is called again on every request, so each lookup gets the
            // store it returns at that moment.
            return licenseFile.GetIntlTypeFromNamespace(buffer, executionEngineParams, ExecutionEngineParamPassthroughWrapper.ConfigurationStoreFactory(), false);
        }

        private byte[] GetBuffer(Guid licenseKey, string assemblyLocation, System.Reflection.Assembly assembly)
        {
            // Under concurrent calls GetOrAdd may run the factory more than once, but it keeps
            // only one reader per location.
            var sBufferReader = AssemblyVariables.EnsureEntry<BufferReader>("{81a1d7c7-3e2d-46a8-b1fc-b7b1df21b7d2}", () => _runtimeBuffers.GetOrAdd(assemblyLocation, _ =>
            {
                IDirectory dir = new SpDirectoryU64(assemblyLocation);
                return BufferReader.GetBufferReader(assembly, dir.GetFile("_SVM_BUF.DAT"));
            }));

            // The entry key stays the same whatever licenseKey is passed; only the factory uses
            // the key.
            var data = AssemblyVariables.EnsureEntry<byte[]>("{d10589ed-6c72-48bd-8e34-10b0bd00c417}",
                () => sBufferReader.GetLicenseKeyFileContent(licenseKey));

            return data;
        }

    }
}
