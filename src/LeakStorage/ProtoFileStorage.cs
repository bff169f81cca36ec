/*
 * Persists one LeakSummary as a protobuf file whose path comes from the string table. Load returns
 * the stored summary when the file exists. If the file is absent or cannot be read, Load logs any
 * error and builds a fresh summary whose RepositoryType is taken from the settings store. Save
 * replaces the file and logs any failure instead of throwing.
 */
namespace LeakStorage
{
    using LeakBuster.Common.Log;
    using LeakBuster.Models;
    using SelvoLio;
    using Microsoft.Practices.ServiceLocation;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal class ProtoFileStorage : Persistence.ISettingsRepository
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Reporting.Leaks.LeakSummary Load()
        {
            SelvoLioType type;
            Reporting.Leaks.LeakSummary summary;
            try
            {
                if (File.Exists(StringLookup.StringTable.Lookup(0x83b2)))
                {
                    using (FileStream stream = File.OpenRead(StringLookup.StringTable.Lookup(0x83b2)))
                    {
                        // Returning inside the using block still disposes the stream before the
                        // summary reaches the caller.
                        return ProtoBuf.Serializer.Deserialize<Reporting.Leaks.LeakSummary>(stream);
                    }
                }
            }
            catch (Exception exception)
            {
                LogProvider.Log.Error(this, StringLookup.StringTable.Lookup(0x83cc), exception);
            }
            // Both a missing file and a failed deserialization end up here, so Load always returns
            // a summary and never throws from the file read.
            type = ServiceLocator.Current.GetInstance<SettingsStorage.ISettingsStore>().Load().RepositoryType;
            summary = new Reporting.Leaks.LeakSummary
            {
                RepositoryType = type
            };
            return summary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(Reporting.Leaks.LeakSummary summary)
        {
            try
            {
                if (File.Exists(StringLookup.StringTable.Lookup(0x83b2)))
                {
                    // The old file is removed first because File.OpenWrite does not truncate, and
                    // a shorter payload written over a longer file would leave stale trailing
                    // bytes that break deserialization.
                    File.Delete(StringLookup.StringTable.Lookup(0x83b2));
                }
                using (FileStream stream = File.OpenWrite(StringLookup.StringTable.Lookup(0x83b2)))
                {
                    ProtoBuf.Serializer.Serialize<Reporting.Leaks.LeakSummary>(stream, summary);
                }
            }
            catch (Exception exception)
            {
                // The error is logged and not rethrown, so Save returns normally whether or not
                // the write succeeded.
                LogProvider.Log.Error(this, StringLookup.StringTable.Lookup(0x840a), exception);
            }
        }
    }
}
