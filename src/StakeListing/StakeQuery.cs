/*
 * Builds the list of stakes the current player has played. It reads hands from a repository chosen
 * in the saved settings and keeps one representative hand per game type. Services are fetched from
 * the global service locator on each call, so a settings change applies from the next call.
 */
using System.Collections.Generic;
using TableTypeLookup;
using StakeListing;
using StakeProviders;
using LeakBuster.Models;
using SettingsStorage;
using SelvoLio;
using System.Linq;
using LicenseChecks;
using Microsoft.Practices.ServiceLocation;
using System.Runtime.CompilerServices;

namespace StakeListing
{
    internal class StakeQuery : IStakeCatalog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Stake> GetStakes()
        {
            SettingsModel settings = ServiceLocator.Current.GetInstance<ISettingsStore>().Load();
            // The repository is resolved by name, using the text of the configured RepositoryType.
            ISelvoLio repository = ServiceLocator.Current.GetInstance<ISelvoLio>(settings.RepositoryType.ToString());
            ILicenseService licenseService = ServiceLocator.Current.GetInstance<ILicenseService>();
            // Skips invalid, tournament and license-ineligible hands, then takes the first hand of
            // each GameTypeID group; for example, hands with IDs 3, 3 and 7 give two stakes.
            // Stakes whose Table value is 0 are dropped, and Distinct relies on Stake's own
            // equality. With no hands the result is an empty list.
            return repository.GetCurrentPlayerHands()
                .Where(x => !x.Invalid && !x.IsTourney && licenseService.IsHandEligible(x))
                .GroupBy(x => x.GameTypeID)
                .ToList()
                .Select(x => x.First<ILeakBusterHand>())
                .ToList<ILeakBusterHand>()
                .Select(x => new Stake(x))
                .Where(x => (int)x.Table != 0)
                .Distinct<Stake>()
                .ToList<Stake>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StakeQuery()
        {
        }

        /// <summary>
        /// Treats two hands as equal when their GameTypeID values match, and hashes that ID so the
        /// hash agrees with Equals.
        /// </summary>
        private class GameTypeComparer : IEqualityComparer<ILeakBusterHand>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(ILeakBusterHand a, ILeakBusterHand d) { return a.GameTypeID == d.GameTypeID; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(ILeakBusterHand a) { return a.GameTypeID.GetHashCode(); }
        }
    }
}
