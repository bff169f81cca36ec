/*
 * Computes the full stat preset over the given hands. It loads stored settings, resolves the
 * ISelvoLio registered under the repository type's name, and passes it the hands plus the preset
 * rendered as a string.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using LeakBuster.Models;
using SettingsStorage;
using PresetCatalog;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace StatsModels
{
    class GeneralStatsModel : IGeneralStatsModel
    {
        // Providing the stats list w/ the loaded hands - using the selected repository
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> GetGeneralStats(IEnumerable<ILeakBusterHand> hands)
        {
            var s = ServiceLocator.Current.GetInstance<ISettingsStore>().Load();
            return ServiceLocator.Current.GetInstance<ISelvoLio>(s.RepositoryType.ToString())
                .ProcessPlayerHands(hands, StatPreset.CreateFullPreset().ToString());
        }
    }
}
