/*
 * Contract to load and save a LeakSummary through a repository.
 */
using Reporting.Leaks;

namespace Persistence
{
    internal interface ISettingsRepository
    {
        LeakSummary Load();

        void Save(LeakSummary summary);
    }
}
