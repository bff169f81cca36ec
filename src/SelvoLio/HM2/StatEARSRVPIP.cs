/*
 * Counts early-position hands that faced a single raiser and the share of them in which the player
 * voluntarily put money in, reported as a percentage. Unlike the raise stat beside it, there is no
 * three-bet-possible filter, so every such hand counts as an opportunity. Counters are bumped with
 * Interlocked so concurrent ProcessPlayerHand calls do not lose increments.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // % VPIP in Early Position when a player raises
    public class StatEARSRVPIP : StatBase
    {
        /// <summary>
        /// The opportunity counter is bumped before the VPIP check, so hands where the player
        /// folded still enlarge the denominator.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.Position != PositionType.EarlyPosition) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) return;
            Interlocked.Increment(ref _opportunities);

            // Whether the hand counts as VPIP comes entirely from DidVPIP; no action string is
            // inspected here.
            if (playerhand.DidVPIP == false) return;
            Interlocked.Increment(ref _vpip);
        }

        int _opportunities = 0;
        int _vpip = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186040); } }
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186084); } }
        override public string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186476); } }
        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsOneRaiser; } }

        override public string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186518); } }

        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186532); } }
        /// <summary>
        /// The mouse-over text joins the two raw counts with table strings. Its opening lookup is
        /// the same one StatEARSRPFR uses.
        /// </summary>
        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185892) + _opportunities.ToString() + StringTable.Get(186724) + _vpip.ToString(); } }

        /// <summary>
        /// For example, 5 VPIP hands over 20 opportunities gives 0.25. Zero opportunities yields
        /// decimal.MinValue instead of a division by zero.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities > 0 ? (decimal)_vpip * 1.0M / (decimal)_opportunities : decimal.MinValue; } }
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Clone hands back an empty counter pair, not a copy of this instance's counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEARSRVPIP(); }
    }
}
