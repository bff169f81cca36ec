/*
 * Measures how often a player bets the flop when the opponent checked where a continuation bet was
 * expected and the player is in position. Each hand meeting that condition counts as one
 * opportunity, and a flop bet in that hand also counts as a bet. Value is bets divided by
 * opportunities, and Denominator is the opportunity count. The other members return fixed display
 * text and settings.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetVsMissedCBet : StatBase
    {
        /// <summary>
        /// Counts hands in which that check-to-the-player situation occurred. It is the divisor for
        /// Value.
        /// </summary>
        private int _playerSawFlopAndHadOpportunity;
        /// <summary>
        /// Counts the opportunities in which the player bet the flop; despite its name, it is a
        /// simple count of bets.
        /// </summary>
        private int _playerBetStackCountdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without the in-position missed continuation bet are skipped entirely, so they
            // do not dilute the ratio.
            if (!playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
                return;

            Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

            // An opportunity without a flop bet still stays in the denominator, which lowers the
            // ratio.
            if (!playerhand.BetFlop)
                return;

            Interlocked.Increment(ref this._playerBetStackCountdown);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BETvMCB";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Bet vs miss cbet";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BET VS MISS CB";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsMissedCbet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shares sort key 402 with the raised-pot variants, so this key alone does not
                // order them.
                return "402";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% HANDS BET VS IP MISSED C-BET";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No extra mouse-over detail is returned for this stat.
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue with no opportunities. Otherwise, for example, 6 bets
                // in 8 opportunities gives 0.75.
                if (this._playerSawFlopAndHadOpportunity > 0)
                    return (decimal)this._playerBetStackCountdown * 1.0M / (decimal)this._playerSawFlopAndHadOpportunity;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._playerSawFlopAndHadOpportunity; }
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
            return new StatFlopBetVsMissedCBet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetVsMissedCBet()
        {
        }
    }
}
