/*
 * Contract for saving and loading a SettingsModel instance.
 */
using LeakBuster.Models;

namespace SettingsStorage
{
    internal interface ISettingsStore
    {
        void Save(SettingsModel settings);

        SettingsModel Load();
    }
}
