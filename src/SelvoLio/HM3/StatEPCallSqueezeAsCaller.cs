/*
 * Counts early-position hands in which the player, having called, then faced a squeeze, and how
 * many of those hands went on to call again. ProcessPlayerHand is the only writer: it drops hands
 * that fail three guards, then bumps one or both counters. Value, Denominator and MouseOverText
 * all read the same two fields. Clone returns a new instance whose counters start at zero, so
 * counts never carry over to the copy.
 */
using System.Threading;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPCallSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Hands that passed every guard in ProcessPlayerHand. This is the divisor in Value and is
        /// returned as Denominator.
        /// </summary>
        private int _handsVsSqueezerAsCaller;
        /// <summary>
        /// Subset of the hands above whose action string starts with "CC". It can never exceed the
        /// hands-faced count, because it is only bumped after that count.
        /// </summary>
        private int _handsVsSqueezerAsCallerEpCall;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingSqueezeAsCaller)
                return;

            // An all-in hand with no recorded preflop action is dropped entirely, rather than
            // counted as faced but not called.
            if (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "")
                return;

            if (playerhand.Position != PositionType.EarlyPosition)
                return;

            // Interlocked makes each increment atomic, so concurrent ProcessPlayerHand calls on
            // one instance cannot lose a count.
            Interlocked.Increment(ref _handsVsSqueezerAsCaller);

            // Only the first call followed by a call of the squeeze ("CC") counts as a call; any
            // other line, or an empty string, counts as a hand faced but not called.
            if (playerhand.PreFlopActionsString.StartsWith("CC"))
                Interlocked.Increment(ref _handsVsSqueezerAsCallerEpCall);
        }

        public override string Header
        {
            get { return "EP_SqueezeAsCaller"; }
        }

        public override string SearchTerms
        {
            get { return "EP,faces,squeeze,as,caller,"; }
        }

        public override string UserStatname
        {
            get { return "Call EP vs squeeze as caller"; }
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
            get { return "Percentage of the time you Call EP vs a squeeze as a caller."; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Percentage of the time you call from EP when facing a squeeze as a caller." +
                    System.Environment.NewLine +
                    "Hands: " + _handsVsSqueezerAsCaller.ToString() +
                    System.Environment.NewLine +
                    "Hands where you called: " + _handsVsSqueezerAsCallerEpCall.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // With no hands faced, decimal.MinValue is returned in place of a ratio, which
                // avoids dividing by zero.
                if (_handsVsSqueezerAsCaller <= 0)
                    return decimal.MinValue;
                // The result is a fraction, not a whole percentage: 5 calls out of 20 hands faced
                // gives 0.25.
                return (decimal) _handsVsSqueezerAsCallerEpCall*1.0M/_handsVsSqueezerAsCaller;
            }
        }

        public override object Denominator
        {
            get { return _handsVsSqueezerAsCaller; }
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
            return new StatEPCallSqueezeAsCaller();
        }
    }
}
