/*
 * Measures button four-betting weighted by button open-raising, from a stream of hand records.
 * ProcessPlayerHand keeps only playable button hands and bumps private counters atomically. The
 * display properties read those counters to build the hover text, the Value ratio and a
 * Denominator tuple of four counts. The counters only grow, and Clone starts a new instance from
 * zero.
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
    public class StatFourBetRangeBTN : StatBase
    {
        /// <summary>
        /// Interlocked keeps increments from being lost when several threads feed hands to one
        /// instance at once. The int counters wrap past int.MaxValue rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unplayable hands, and hands from any seat other than the button, leave every counter
            // untouched.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Button)
                return;
        
            Interlocked.Increment(ref hands);    // plays
            if (playerhand.DidPFR)
                Interlocked.Increment(ref preflopRaises);    // pfr

            // Open raises are counted only inside this branch, so openRaises never exceeds
            // unopenedPots.
            if (playerhand.FacingUnraisedPotPreflop)
            {
                Interlocked.Increment(ref unopenedPots); // first-in opportunities
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref openRaises); // open raise
            }
            
            // Both flags must hold for a chance to count, and a four-bet outside that case is
            // ignored, so fourBets never exceeds fourBetOpportunities.
            if (playerhand.FacingPreflopThreeBet && playerhand.CouldFourBet)
            {
                Interlocked.Increment(ref fourBetOpportunities); // 4b opp
                if (playerhand.DidFourBet)
                    Interlocked.Increment(ref fourBets); // actual 4b
            }
        }


        #region Display members
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241478); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241510); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241696); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241728); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(241742); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Joins the raw counts with text looked up by key, in the order four-bets,
                // four-bet chances, open raises, unopened pots.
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
                // Multiplies the four-bet rate by the open-raise rate: 3 of 12 four-bets (0.25)
                // and 20 of 50 opens (0.4) give 0.1. While either denominator is zero the result
                // is decimal.MinValue.
                return fourBetOpportunities > 0 && unopenedPots > 0 ? (decimal)fourBets * 1.0M / (decimal)fourBetOpportunities * ((decimal)openRaises * 1.0M / (decimal)unopenedPots) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The counts come out as fourBets, openRaises, fourBetOpportunities, unopenedPots,
                // which is not the numerator and denominator pairing used in Value.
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
        /// Builds an empty instance, so the accumulated counts are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFourBetRangeBTN();
        }
        #region Private members
        private int fourBets;

        private int fourBetOpportunities;

        private int preflopRaises;

        private int unopenedPots;

        private int openRaises;

        private int hands;
        #endregion
    }
}
