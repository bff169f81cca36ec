/*
 * Builds positional stats by loading settings, resolving the ISelvoLio registered under the
 * repository type's name, and handing it the hands together with the seat preset string.
 */
namespace PositionalStats
{
    using LeakBuster.Common;
    using LeakBuster.Models;
    using SelvoLio;
    using Microsoft.Practices.ServiceLocation;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class PositionalStatsModel : IPositionalStatsModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessHands(IEnumerable<ILeakBusterHand> hands)
        {
            SettingsModel model = ServiceLocator.Current.GetInstance<SettingsStorage.ISettingsStore>().Load();
            // The implementation is chosen again on every call, so a settings change applies to
            // the next call; if no instance is registered under that name, ServiceLocator throws
            // ActivationException.
            ISelvoLio instance = ServiceLocator.Current.GetInstance<ISelvoLio>(model.RepositoryType.ToString());
            return instance.ProcessPlayerHands(hands, PresetCatalog.StatPreset.CreateSeatPreset().ToString());
        }
    }
}
