/*
 * Tracks flop continuation-bet spots in three-bet, non-four-bet pots, counting how often a player
 * bet and how often the bet succeeded. It reports successes as a share of bets made.
 * ProcessPlayerHand filters each hand with the same conditions as the plain three-bet
 * continuation-bet stat and updates three counters. Value, Denominator and MouseOverText read
 * those counters afterwards, and Clone gives a fresh tracker with all counters at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCBet3BetPotSuccess : StatBase
    {
        /// <summary>
        /// Incremented for every qualifying hand but read by none of the members here; the reported
        /// ratio is based on cbetsMade instead.
        /// </summary>
        private int opportunities;
        private int cbetsMade;
        private int cbetSuccesses;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.FlopContinuationBetPossible
                && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet)
                && !playerhand.FacingPreFlopFourBet
                && !playerhand.DidFourBet)
            {
                Interlocked.Increment(ref opportunities);
                if (playerhand.FlopContinuationBetMade)
                {
                    Interlocked.Increment(ref cbetsMade);
                }
                // Checked separately from FlopContinuationBetMade rather than nested inside it, so
                // the two counters are updated independently of each other.
                if (playerhand.FlopContinuationBetSuccess)
                {
                    Interlocked.Increment(ref cbetSuccesses);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CB3BetS%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCBet3BetPot"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet Success 3Bet Pot"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop CBet % When First To Act on Flop in a Three Bet Pot"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Opp: " + cbetsMade.ToString() + "\nPlayer CBet: " + cbetSuccesses.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Success rate over bets made, as a fraction because the decimal constant is 1.0:
                // 2 successes from 5 bets gives 0.4. With no bets made it returns
                // decimal.MinValue.
                return cbetsMade > 0 ? (decimal)cbetSuccesses * new decimal(10, 0, 0, false, 1) / (decimal)cbetsMade : decimal.MinValue;
            }
        }

        /// <summary>
        /// Matches Value's divisor, the number of bets made, not the number of opportunities.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cbetsMade; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopCBet3BetPotSuccess();
        }
    }
}
