/*
 * Computes the percentage of flop-seen hands the hero won: ProcessPlayerHand updates two counters
 * per hand, and Value passes them to CalcPct.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;

namespace SelvoLio.PT4
{
    class StatWonWhenSawFlop : Stat
    {
        private decimal _nHandsWon=0;
        private decimal _nHandsSaw=0;

        public override object Value
        {
            get
            {
                return CalcPct(_nHandsWon, _nHandsSaw);
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override void ProcessPlayerHand(ILeakBusterHand hand)
        {
            if(hand.FlopSeen())
            {
                _nHandsSaw++;
                // Wins count only inside the flop branch, so the numerator never exceeds the
                // denominator.
                if (hand.HeroWon()) _nHandsWon++;
            }
        }
    }
}
