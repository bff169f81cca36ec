/*
 * Measures how often a player in early position who faced a preflop three-bet then called it,
 * reported as a percentage in the vs-three-bet category. ProcessPlayerHand filters on position and
 * on facing a three-bet, then bumps the faced and called counters with Interlocked. Value divides
 * called by faced, and MouseOverText shows both raw counts.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // % Called a preflop 3-Bet from Early Position
    public class StatEPCall3Bet : StatBase
    {
        /// <summary>
        /// Position is checked first, then whether a three-bet was faced. Only hands passing both
        /// become opportunities.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.Position != PositionType.EarlyPosition) return;
            // Because the opportunity count depends only on FacingPreflopThreeBet, folds and
            // four-bets against the three-bet both count as faced but not called.
            if (playerhand.FacingPreflopThreeBet == false) return;
            Interlocked.Increment(ref _facedThreeBet);

            // Calling is read straight from CalledPreflopThreeBet. The called count is bumped only
            // after the faced count, so it can never be the larger.
            if (playerhand.CalledPreflopThreeBet == false) return;
            Interlocked.Increment(ref _calledThreeBet);
        }

        int _facedThreeBet = 0;
        int _calledThreeBet = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187460); } }
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187494); } }
        override public string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187756); } }
        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsThreeBet; } }
        override public string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187784); } }
        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187794); } }
        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187958) + _facedThreeBet.ToString() + StringTable.Get(188004) + _calledThreeBet.ToString(); } }

        /// <summary>
        /// For example, 4 calls out of 10 three-bets faced gives 0.4. No three-bets faced yields
        /// decimal.MinValue instead of a division by zero.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _facedThreeBet > 0 ? (decimal)_calledThreeBet * 1.0M / (decimal)_facedThreeBet : decimal.MinValue; } }
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _facedThreeBet; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Clone returns an empty counter pair; the counts already gathered stay with this
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEPCall3Bet(); }
    }
}
