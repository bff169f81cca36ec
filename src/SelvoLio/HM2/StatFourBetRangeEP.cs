/*
 * Builds an early-position stat from hand records: how often the player four-bets when three-bet,
 * multiplied by how often they open-raise an unraised pot. Each ProcessPlayerHand call screens the
 * hand, then raises counters with Interlocked so that concurrent callers don't drop counts. Value,
 * MouseOverText and Denominator only read those counters. Clone returns a zeroed instance rather
 * than a copy.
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
    public class StatFourBetRangeEP : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any hand that is not playable or not from early position stops here with no counter
            // changed.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition)
                return;

            Interlocked.Increment(ref hands); // plays
            if (playerhand.DidPFR)
                Interlocked.Increment(ref preflopRaises); //pfr

            // Open-raise counting is nested here, which keeps openRaises at or below unopenedPots.
            if (playerhand.FacingUnraisedPotPreflop)
            {
                Interlocked.Increment(ref unopenedPots);     // first-in opportunities
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref openRaises);     // open raise
            }

            // Requiring CouldFourBet as well as a three-bet faced keeps hands with no four-bet
            // option out of the base.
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
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242436); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242466); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242696); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242726); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(242740); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Builds the hover text from fixed pieces looked up by key and the four counts,
                // with four-bets first and unopened pots last.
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
                // Example: 1 four-bet in 5 chances (0.2) times 15 opens in 60 unraised pots (0.25)
                // gives 0.05. Until both chance counts are above zero, the getter returns
                // decimal.MinValue instead of dividing by zero.
                return fourBetOpportunities > 0 && unopenedPots > 0 ? (decimal)fourBets * 1.0M / (decimal)fourBetOpportunities * ((decimal)openRaises * 1.0M / (decimal)unopenedPots) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Each count is widened to decimal, and the tuple items run four-bets, open
                // raises, four-bet chances, unopened pots.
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
        /// Gives a fresh instance, not a copy, so all counters restart at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFourBetRangeEP();
        }
        #region Private members

        private int fourBets;

        private int fourBetOpportunities;

        private int preflopRaises;

        /// <summary>
        /// Hands that reach this player in an unraised pot; Value's open-raise rate divides by this
        /// count.
        /// </summary>
        private int unopenedPots;

        /// <summary>
        /// Open raises made within those unraised pots; this is the numerator of the open-raise
        /// rate.
        /// </summary>
        private int openRaises;

        private int hands;
        #endregion
    }
}
