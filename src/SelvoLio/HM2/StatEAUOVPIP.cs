/*
 * Counts early-position hands in unopened pots and the share where the player voluntarily put
 * money in, as a percentage. No stack-size exclusion is applied, unlike StatEAUOPFR.
 * ProcessPlayerHand increments two counters with Interlocked, and Value, Denominator and
 * MouseOverText read them.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // % VPIP in Early Position when Unopened
    public class StatEAUOVPIP : StatBase
    {
        /// <summary>
        /// Every early-position unopened hand becomes an opportunity before DidVPIP is checked, so
        /// folds lower the rate.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.Position != PositionType.EarlyPosition) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            Interlocked.Increment(ref _opportunities);

            if (playerhand.DidVPIP == false) return;
            Interlocked.Increment(ref _vpip);
        }

        int _opportunities = 0;
        int _vpip = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186806); } }
        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(186836); } }
        /// <summary>
        /// The opening lookup is shared with StatEAUOPFR's mouse-over.
        /// </summary>
        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187046) + _opportunities.ToString() + StringTable.Get(187112) + _vpip.ToString(); } }

        /// <summary>
        /// For example, 12 VPIP hands over 48 opportunities gives 0.25. With zero opportunities it
        /// returns decimal.MinValue rather than dividing.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities > 0 ? (decimal)_vpip * 1.0M / (decimal)_opportunities : decimal.MinValue; } }
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities; } }

        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// UserStatname and NumericalSortKey1 are not overridden in this class, so whatever
        /// StatBase supplies for them applies.
        /// </summary>
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187192); } }

        /// <summary>
        /// The returned instance has fresh zero counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEAUOVPIP(); }
    }
}
