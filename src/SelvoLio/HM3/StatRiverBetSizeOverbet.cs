/*
 * Tracks what share of a player's river bets exceed 105 percent of the pot left after the turn.
 * ProcessPlayerHand counts every river bet and, among those, the oversized ones, using atomic
 * increments so concurrent calls do not lose updates. Value turns the two counts into a ratio, and
 * Clone starts a new instance from zero.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizeOverbet : StatBase
    {
        int _BetRiver;
        int _BetMore;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.BetRiver)
            {
                Interlocked.Increment(ref _BetRiver);
                // The comparison is strict and uses the double literal 1.05. With a 2000-cent pot
                // the threshold is 2100, so a 2100-cent bet is not counted and a 2101-cent bet is.
                if (playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 1.05)
                {
                    Interlocked.Increment(ref _BetMore);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Bet > Pot (of River)"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return "postflop wetdry"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return "StatRiverBetSizeOverbet"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return "River Bet Overbets"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Percent of bets on the river that are > 105% of pot."; } }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "(scraped hands " + _BetRiver.ToString() + ")";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Ten river bets of which 3 are overbets give 0.3. decimal.MinValue is returned
                // when no river bet has been counted, avoiding a division by zero.
                return (_BetRiver > 0) ? ((decimal)_BetMore) * 1.0m / ((decimal)_BetRiver) : decimal.MinValue;
            }
        }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _BetRiver; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRiverBetSizeOverbet();
        }
    }
}
