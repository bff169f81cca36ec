/*
 * Estimates the share of small-blind hands that raise preflop and then call a 3-bet. It multiplies
 * two measured rates: the raise rate among first-in or limped spots, and the call rate among
 * 3-bets the player faced. ProcessPlayerHand feeds four counters through Interlocked, all behind
 * one gate on playability, position and stack sizes. Value combines the counters into the product,
 * and Denominator returns all four as a tuple.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Pre flop
    /// </summary>
    public class StatSBCallThreeBetRange : StatBase
    {
        /// <summary>
        /// number pfr opportunities
        /// </summary>
        int _pfr;

        /// <summary>
        /// number threebet opportunitites
        /// </summary>
        int _threeBetOpportunity;

        /// <summary>
        /// number threebet
        /// </summary>
        int _threeBetOccurance;

        /// <summary>
        /// Counts hands where the player called a preflop 3-bet, within the same gated hands as the
        /// other counters.
        /// </summary>
        int _callThreeBet;

        /// <summary>
        /// The outer condition applies to every counter: the hand must be playable and in the small
        /// blind, and neither a raise nor a 3-bet may be ruled out by stack sizes. The
        /// raise-opportunity block and the facing-3-bet block are independent, so one hand can
        /// update counters in both.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //if hand is playable
            if (playerhand.IsHandPlayable && playerhand.Position == PositionType.SmallBlind && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
            {
                // Unopened, one-limper and two-or-more-limper spots all count as raise
                // opportunities in _pfr.
                if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
                    playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                    playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    //number of pfr opportunities
                    System.Threading.Interlocked.Increment(ref _pfr);

                    //if raised preflop
                    if (playerhand.DidPFR)
                    {
                        // Despite its name, _threeBetOpportunity counts the raises made from those
                        // opportunities. It becomes the numerator of the raise rate.
                        System.Threading.Interlocked.Increment(ref _threeBetOpportunity);
                    }
                }

                //if action in front of us is threebet
                if (playerhand.FacingPreflopThreeBet)
                {
                    //if fold or call or raised 3-Bet
                    if (playerhand.FoldedToPreflopThreeBet  || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                    {
                        // A faced 3-bet counts here when the player folded, called or raised. The
                        // result is the divisor for the call rate, even though the tooltip labels
                        // it folds.
                        System.Threading.Interlocked.Increment(ref _threeBetOccurance);
                    }

                    //if called threebet
                    if (playerhand.CalledPreflopThreeBet)
                    {
                        // A call is counted on top of the occurrence above, so _callThreeBet never
                        // exceeds _threeBetOccurance for hands that pass this block.
                        System.Threading.Interlocked.Increment(ref _callThreeBet);
                    }
                }
            }
        }

        public override string Header
        {
            get
            {
                return "SB Pct of hands called preflop Raise + Called 3-Bet";
            }
        }

        public override string SearchTerms
        {
            get { return "3-bet,3b,sb,call,range,call-3bet,sb call-3bet, sb call 3bet, sb call 3-bet, sb call-3,call-3,sb call 3"; }
        }

        public override string UserStatname { get { return "SB Call 3-Bet"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "001899";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB Called 3-Bet%";

            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Call-3Bets: " + _callThreeBet + "," + " Folded-3Bets: " + _threeBetOccurance + "," + " 3Bet-Opportunity: " + _threeBetOpportunity + "," + " Preflop Raise: " + _pfr;
            }
        }

        public override object Value
        {
            get
            {
                // Computes (calls / 3-bets faced) × (raises / raise opportunities). For example,
                // with 1 call in 2 faced 3-bets and 4 raises in 10 opportunities, it gives 0.5 ×
                // 0.4 = 0.2. If either divisor is zero it returns 0m, not the decimal.MinValue
                // used by the other stats here.
                return _threeBetOccurance > 0 && _pfr > 0 ? (decimal)_callThreeBet * 1.0m / (decimal)_threeBetOccurance * ((decimal)_threeBetOpportunity * 1.0m / (decimal)_pfr) : 0m;
            }
        }


        public override object Denominator
        {
            get
            {
                // The tuple order is calls, raises, 3-bets faced, then raise opportunities.
                // Anything that reads it depends on that order rather than on the field
                // declaration order.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)_callThreeBet * 1.0m, (decimal)_threeBetOpportunity * 1.0m, (decimal)_threeBetOccurance * 1.0m, (decimal)_pfr * 1.0m);
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The new instance has all four counters at zero.
            return new StatSBCallThreeBetRange();
        }
    }
}
