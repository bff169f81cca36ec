/*
 * Tracks middle-position hands to produce a four-bet frequency weighted by open-raise frequency.
 * ProcessPlayerHand is the only writer: it drops non-matching hands, then updates counters
 * atomically under nested conditions that keep each numerator at or below its denominator. The
 * display getters read the counters to format hover text, compute Value and expose the raw counts
 * as a tuple. Clone yields an empty counterpart.
 */
using SelvoLio.HM3;
#region Using Directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;
#endregion

namespace SelvoLio.HM2
{
    public class StatFourBetRangeMP : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only playable middle-position hands get past this check, and every other hand leaves
            // the counters unchanged.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.MiddlePosition)
                return;

            Interlocked.Increment(ref hands);// plays
            if (playerhand.DidPFR)
                Interlocked.Increment(ref preflopRaises); //pfr

            // Being first in with an unraised pot is the base, and raising preflop within it is
            // the hit.
            if (playerhand.FacingUnraisedPotPreflop)
            {
                Interlocked.Increment(ref unopenedPots);     // first-in opportunities
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref openRaises);     // open raise
            }

            // A three-bet faced without the option to four-bet does not count as a chance.
            if (playerhand.FacingPreflopThreeBet && playerhand.CouldFourBet)
            {
                Interlocked.Increment(ref fourBetOpportunities);     // 4b opp
                if (playerhand.DidFourBet)
                    Interlocked.Increment(ref fourBets);   // actual 4b
            }
        }

        #region Display members
        /// <summary>
        /// The display text comes from a lookup by numeric key, and each seat class has its own
        /// keys for these headers.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242914); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242944); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243144); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243174); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243214); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Concatenates looked-up text with fourBets, fourBetOpportunities, openRaises and
                // unopenedPots, in that order.
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241192) + fourBets.ToString() + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241232)
                    + fourBetOpportunities.ToString() + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(125006) 
                    + openRaises.ToString() + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(125066) 
                    + unopenedPots.ToString(); 
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Worked case: 4 four-bets in 10 chances (0.4) and 12 opens in 40 unraised pots
                // (0.3) give 0.12. If either base count is zero, the result is decimal.MinValue.
                return fourBetOpportunities > 0 && unopenedPots > 0 ? (decimal)fourBets * 1.0M / (decimal)fourBetOpportunities * ((decimal)openRaises * 1.0M / (decimal)unopenedPots) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Packs the four counts as decimals, ordered four-bets, open raises, four-bet
                // chances, unopened pots.
                return new Tuple<decimal,decimal,decimal,decimal>((decimal)fourBets * 1.0M, (decimal)openRaises * 1.0M, (decimal)fourBetOpportunities * 1.0M, (decimal)unopenedPots * 1.0M); 
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        #endregion  // Display Members

        /// <summary>
        /// Returns a new middle-position stat with zeroed counters; current counts stay with this
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFourBetRangeMP();
        }
        #region Private members

        /// <summary>
        /// Incremented only when fourBetOpportunities was just incremented, so it can't exceed that
        /// count.
        /// </summary>
        private int fourBets;

        /// <summary>
        /// Counts hands facing a three-bet with a four-bet option, and is the denominator of the
        /// four-bet rate.
        /// </summary>
        private int fourBetOpportunities;

        private int preflopRaises;

        private int unopenedPots;

        private int openRaises;

        private int hands;
        #endregion
    }
}
