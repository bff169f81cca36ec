/*
 * Measures how often the small blind calls when facing a squeeze after having called.
 * ProcessPlayerHand counts qualifying spots in _opportunity. It counts a call in _handsYouHaveEXC
 * when the preflop action string starts with "l.c". Both updates use Interlocked. Value is the
 * ratio of the two counters, and Denominator is the spot count.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Pre flop
    /// </summary>
    public class StatSBCallSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// number hands
        /// </summary>
        int _opportunity;

        /// <summary>
        /// number hands
        /// </summary>
        int _handsYouHaveEXC;

        /// <summary>
        /// A hand counts only when FacingSqueezeAsCaller is set and the position is the small
        /// blind. It is also skipped when it was all-in preflop and its action string equals "LF@"
        /// exactly; either condition alone does not exclude it.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //if is facing squeeze
            if (playerhand.FacingSqueezeAsCaller && (!playerhand.AllInOnPreflop || playerhand.PreflopActionsString != "LF@") && playerhand.Position == PositionType.SmallBlind)
            {
                // Every qualifying spot counts here, whatever the player did next.
                System.Threading.Interlocked.Increment(ref _opportunity);

                //if call raise
                if (playerhand.PreflopActionsString.StartsWith("l.c"))
                {
                    // Only a "l.c" prefix on the preflop action string counts as a call; any other
                    // string leaves this counter unchanged.
                    System.Threading.Interlocked.Increment(ref _handsYouHaveEXC);
                }
            }
        }

        public override string Header
        {
            get
            {
                return "SB Call Squeeze As Caller";
            }
        }

        public override string SearchTerms
        {
            get { return "squeeze,sb,call,as,caller,call-squeeze,sb call-squeeze, sb call squeeze, squeeze sb"; }
        }

        public override string UserStatname { get { return "SB Call Squeeze As Caller"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "001900";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB Call-Squeeze%";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "C-Squeezes: " + _opportunity + ", Call-Squeeze: " + _handsYouHaveEXC;
            }
        }

        public override object Value
        {
            get
            {
                // For example, 3 calls in 10 spots gives 0.3. With no spots it returns
                // decimal.MinValue.
                return _opportunity > 0 ? (decimal)_handsYouHaveEXC * 1.0m / (decimal)_opportunity : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Exposes the spot count that Value divides by.
                return _opportunity;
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
            // The clone starts with both counters at zero.
            return new StatSBCallSqueezeAsCaller();
        }
    }
}
