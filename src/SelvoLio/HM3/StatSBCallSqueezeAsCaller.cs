/*
 * Computes how often a small-blind player calls when the hand's FacingSqueezeAsCaller flag is set.
 * ProcessPlayerHand filters each hand on three conditions, then counts the spot, and counts a call
 * when the preflop action string begins a certain way. Value gives the call rate, or
 * decimal.MinValue when nothing was counted. Denominator is the number of squeezes faced.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBCallSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Squeezes faced in the small blind, excluding the all-in case filtered below.
        /// </summary>
        private int facedSqueeze;
        private int calledSqueeze;
        /// <summary>
        /// Processes a player's hand and extracts data specific to that hand
        /// </summary>
        /// <param name="playerhand">The <see cref="PlayerHand"/> to extract data from</param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is dropped when the flag is unset, when the player is not in the small blind,
            // or when the player was all-in preflop. The all-in case applies only if the action
            // string also exactly equals one looked-up value, so both parts must hold.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == ProtectedStrings.Get(4494)) || playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }
            // Atomic increment, so parallel processing into one instance does not lose counts.
            Interlocked.Increment(ref facedSqueeze);
            // A call is detected by the action string's prefix. This lookup is different from the
            // one StatSB2LPFR uses for raises.
            if (!playerhand.PreFlopActionsString.StartsWith(ProtectedStrings.Get(110432)))
            {
                return;
            }
            Interlocked.Increment(ref calledSqueeze);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(330620);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(330680);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(330774);
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsSqueezer;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return ProtectedStrings.Get(110650);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(330834);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Prints the faced count first, then the called count, each after a looked-up
                // label.
                return ProtectedStrings.Get(330988) + this.facedSqueeze.ToString() + ProtectedStrings.Get(331048) + this.calledSqueeze.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // For example, 2 calls of 8 squeezes gives 0.25. With no squeezes faced, the
                // result is decimal.MinValue rather than a division by zero.
                return (this.facedSqueeze <= 0) ? decimal.MinValue : ((decimal)this.calledSqueeze * 1.0m / this.facedSqueeze);
            }
        }
        public override object Denominator
        {
            get
            {
                return this.facedSqueeze;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        public override object Clone()
        {
            // Fresh instance with zero counts; totals are not carried over.
            return new StatSBCallSqueezeAsCaller();
        }
    }
}
