/*
 * Counts early-position hands in which the player opened with a raise and then faced a squeeze,
 * and how many of those hands called it. Every hand passes through ProcessPlayerHand, which
 * applies three guards and then updates the two counters. Value, Denominator and MouseOverText
 * read those same fields. Clone gives a fresh, zeroed instance and does not copy the counts.
 */
using System.Threading;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPCallSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Hands faced that passed every guard. This is the divisor in Value and is returned as
        /// Denominator.
        /// </summary>
        private int _handsVsSqueezerAsRaiser;
        /// <summary>
        /// Subset of those hands whose action string starts with "RC". It is only bumped after the
        /// faced count, so it stays at or below that count.
        /// </summary>
        private int _handsVsSqueezerAsRaiserEpCall;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingSqueezeAsRaiser)
                return;

            // An all-in hand with an empty action string is excluded from both counts, not treated
            // as a non-call.
            if (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "")
                return;

            // Only early-position hands are counted. Other seats fail this check, even when they
            // faced a squeeze as the raiser.
            if (playerhand.Position != PositionType.EarlyPosition)
                return;

            // Interlocked keeps each increment atomic if hands are processed concurrently.
            Interlocked.Increment(ref _handsVsSqueezerAsRaiser);

            // Only the open raise followed by a call ("RC") counts as a call; a re-raise or fold
            // counts only toward hands faced.
            if (playerhand.PreFlopActionsString.StartsWith("RC"))
                Interlocked.Increment(ref _handsVsSqueezerAsRaiserEpCall);
        }

        public override string Header
        {
            get { return "EP_SqueezeAsRaiser"; }
        }

        public override string SearchTerms
        {
            get { return "EP,faces,squeeze,as,raiser,"; }
        }

        public override string UserStatname
        {
            get { return "Call EP vs squeeze as raiser"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            get { return "16"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Percentage of the time you Call EP vs a squeeze as the raiser."; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Percentage of the time you call from EP when facing a squeeze as the raiser." +
                    System.Environment.NewLine +
                    "Hands: " + _handsVsSqueezerAsRaiser.ToString() +
                    System.Environment.NewLine +
                    "Hands where you called: " + _handsVsSqueezerAsRaiserEpCall.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // An empty sample yields decimal.MinValue as the value, rather than a division by
                // zero.
                if (_handsVsSqueezerAsRaiser <= 0)
                    return decimal.MinValue;
                // Example: 3 calls out of 12 hands faced gives 0.25, a fraction rather than 25.
                return (decimal)_handsVsSqueezerAsRaiserEpCall * 1.0M / _handsVsSqueezerAsRaiser;
            }
        }

        public override object Denominator
        {
            get { return _handsVsSqueezerAsRaiser; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            return new StatEPCallSqueezeAsRaiser();
        }
    }
}
