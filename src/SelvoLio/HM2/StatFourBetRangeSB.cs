/*
 * Computes a small-blind stat from hand records: the share of four-bet chances taken, multiplied
 * by the share of unraised pots opened with a raise. ProcessPlayerHand filters to playable
 * small-blind hands and raises counters with Interlocked. The display properties derive hover
 * text, Value and a Denominator tuple from those same counters. Clone does not carry counts over;
 * a cloned stat starts empty.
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
    public class StatFourBetRangeSB : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands that are unplayable or from any other position return before any increment.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.SmallBlind)
                return;
        
            Interlocked.Increment(ref hands); // plays
            if (playerhand.DidPFR)
                Interlocked.Increment(ref preflopRaises); //pfr

            // Open raises are counted only when the pot was unraised on arrival, keeping
            // openRaises within unopenedPots.
            if (playerhand.FacingUnraisedPotPreflop)
            {
                Interlocked.Increment(ref unopenedPots);     // first-in opportunities
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref openRaises);     // open raise
            }
            
            // Both conditions must be true, and a four-bet without a counted chance is not
            // tallied.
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
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243388); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243418); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243624); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243654); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(243668); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Joins key-looked-up text with the counts: four-bets, four-bet chances, open
                // raises, unopened pots.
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
                // For instance, 5 four-bets in 20 chances (0.25) times 45 opens in 90 unraised
                // pots (0.5) gives 0.125. A zero in either chance count yields decimal.MinValue
                // rather than a division error.
                return fourBetOpportunities > 0 && unopenedPots > 0 ? (decimal)fourBets * 1.0M / (decimal)fourBetOpportunities * ((decimal)openRaises * 1.0M / (decimal)unopenedPots) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The tuple order is fourBets, openRaises, fourBetOpportunities, unopenedPots, so
                // callers must index it accordingly.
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
        /// Makes an empty small-blind stat, so counts from this instance are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFourBetRangeSB();
        }

        #region Private members

        /// <summary>
        /// Never larger than fourBetOpportunities, because it is bumped only inside that count's
        /// branch.
        /// </summary>
        private int fourBets;

        /// <summary>
        /// The base of the four-bet rate; while it is zero, Value returns decimal.MinValue.
        /// </summary>
        private int fourBetOpportunities;

        private int preflopRaises;

        /// <summary>
        /// The base of the open-raise rate; it counts hands that reached this player unraised.
        /// </summary>
        private int unopenedPots;

        private int openRaises;

        private int hands;
        #endregion
    }
}
