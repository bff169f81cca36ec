/*
 * Labels the table position of the player in the last processed hand and shows it as a text
 * statistic with no aggregation, sorted with the position comparer. ProcessPlayerHand overwrites a
 * single string field on every call. It picks a label from a chain of checks on the Position value
 * and the ButtonOffset, and Value simply returns that field. The checks run in a fixed order, so a
 * hand that matches an earlier test never reaches a later one.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;

    public class StatFullRingPosition : StatBase
    {
        /// <summary>
        /// Holds only the most recent hand's label; earlier hands leave no trace.
        /// </summary>
        private string position;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The blinds are tested before any offset-only check, so the big blind label wins
            // whenever Position is BigBlind, whatever the offset; an offset of 9 also gets this
            // label.
            if ((playerhand.Position == PositionType.BigBlind) || (playerhand.ButtonOffset == 9))
            {
                this.position = EncodedStrings.Table.Get(4506);
            }
            else if ((playerhand.Position == PositionType.SmallBlind) || (playerhand.ButtonOffset == 8))
            {
                // An offset of 8 is grouped with the small blind in the same way.
                this.position = EncodedStrings.Table.Get(4514);
            }
            else if (playerhand.Position == PositionType.Button)
            {
                // Button and Cutoff are matched by Position alone, before the remaining offset
                // checks.
                this.position = EncodedStrings.Table.Get(5706);
            }
            else if (playerhand.Position == PositionType.Cutoff)
            {
                this.position = EncodedStrings.Table.Get(4538);
            }
            else if (playerhand.ButtonOffset == 2)
            {
                // Offsets 2 to 6 each map to their own label and are tested only after the blind,
                // button and cutoff checks fail.
                this.position = EncodedStrings.Table.Get(4566);
            }
            else if (playerhand.ButtonOffset == 3)
            {
                this.position = EncodedStrings.Table.Get(4554);
            }
            else if (playerhand.ButtonOffset == 4)
            {
                this.position = EncodedStrings.Table.Get(4546);
            }
            else if (playerhand.ButtonOffset == 5)
            {
                this.position = EncodedStrings.Table.Get(245396);
            }
            else if (playerhand.ButtonOffset == 6)
            {
                this.position = EncodedStrings.Table.Get(245408);
            }
            else
            {
                // Anything left, such as offsets 0, 1 or 7 outside the named positions, gets this
                // fallback label.
                this.position = EncodedStrings.Table.Get(5698);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFullRingPosition()
        {
            // Starts empty, so Value returns an empty string until a hand is processed.
            this.position = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts with an empty label rather than a copy of the current one.
            return new StatFullRingPosition();
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.None;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.General;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Text;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No denominator is supplied, in line with the None aggregator and the text data
                // type.
                return null;
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245420);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245560);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(107468);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245440);
            }
        }

        public override StatSortComparers SortComparer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatSortComparers.Position;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.position;
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245560);
            }
        }
    }
}
