/*
 * Rates cutoff four-betting against a three-bet, scaled by first-in raising from the same seat.
 * Only ProcessPlayerHand writes state: after the seat and playability check it raises private
 * counters with atomic increments. The read-only properties turn those counts into hover text, a
 * combined Value and a Denominator tuple. The logic matches the button, early, middle and small
 * blind classes except for the seat filter and the text keys.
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
    public class StatFourBetRangeCO : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Returns early for unplayable hands or any seat other than the cutoff, so those hands
            // add to no count.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Cutoff)
                return;
        
            Interlocked.Increment(ref hands); // plays
            if (playerhand.DidPFR)
                Interlocked.Increment(ref preflopRaises); //pfr

            // unopenedPots counts hands where the pot reached this player unraised, and a preflop
            // raise there counts as an open raise.
            if (playerhand.FacingUnraisedPotPreflop)
            {
                Interlocked.Increment(ref unopenedPots);     // first-in opportunities
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref openRaises);     // open raise
            }
            
            // An opportunity needs both a three-bet faced and the option to four-bet, and
            // four-bets are tallied only inside it.
            if (playerhand.FacingPreflopThreeBet && playerhand.CouldFourBet)
            {
                Interlocked.Increment(ref fourBetOpportunities);     // 4b opp
                if (playerhand.DidFourBet)
                    Interlocked.Increment(ref fourBets);   // actual 4b
            }
        }

        #region Display members
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241926); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241956); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242184); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242214); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242254); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The fixed text pieces use the same keys as the other seat classes; only the four
                // counts differ.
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
                // For example, 2 four-bets in 8 chances (0.25) times 30 opens in 100 unraised pots
                // (0.3) gives 0.075. Both ratios are at most 1, so the product stays between 0 and
                // 1. It is decimal.MinValue until both chance counts are positive.
                return fourBetOpportunities > 0 && unopenedPots > 0 ? (decimal)fourBets * 1.0M / (decimal)fourBetOpportunities * ((decimal)openRaises * 1.0M / (decimal)unopenedPots) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Tuple items, in order: four-bets, open raises, four-bet chances, unopened pots.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a zeroed instance for the same seat, not a copy of these counts.
            return new StatFourBetRangeCO();
        }
        #region Private members
        /// <summary>
        /// Four-bets made when a four-bet chance was counted; MouseOverText, Value and Denominator
        /// read it.
        /// </summary>
        private int fourBets;

        private int fourBetOpportunities;

        private int preflopRaises;

        private int unopenedPots;

        private int openRaises;

        private int hands;
        #endregion
    }
}
