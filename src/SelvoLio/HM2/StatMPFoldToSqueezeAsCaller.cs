using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Share of middle-position hands where the player called a raise, faced a squeeze, and then
    /// counted as giving up the pot.
    /// </summary>
    public class StatMPFoldToSqueezeAsCaller : StatBase
    {
        private int denominatorBase;
        private int denominatorSecondary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand whose whole preflop action is the single all-in call "C" is left out, since
            // that player had no later decision against the squeeze.
            if (playerhand.FacingSqueezeAsCaller
                && !(
                playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C"
                )
                && playerhand.Position == PositionType.MiddlePosition
                )
            {
                // Each hand that passes the filter is one chance to respond to the squeeze.
                Interlocked.Increment(ref denominatorSecondary);
                // Note that if he folds all-in to a squeeze, he would not be 
                // facing a squeeze as a caller (no further action)

                // Did he fold to the squeezer?
                if (playerhand.PreflopActionsString.StartsWith("CF"))
                {
                    // Counts hands whose preflop action string is the first call "C" followed by
                    // a fold "F" to the squeeze.
                    Interlocked.Increment(ref denominatorBase);
                }

            }
        }

        public override string Header 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FoldtoSqz%"; } 
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "hjvssqueezer"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold to a HJ squeezer as caller"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0001"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold to HiJack Squeeze as a Caller %"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Times facing an squeeze as a caller: " +
                       denominatorSecondary + Environment.NewLine + "Times folded: " + denominatorBase;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Zero chances give decimal.MinValue, marking an empty stat rather than a zero
                // percent.
                return denominatorSecondary > 0
                    ? (decimal)denominatorBase * 1.0m / (decimal)denominatorSecondary
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominatorSecondary; }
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
            return new StatMPFoldToSqueezeAsCaller();
        }
    }
}
