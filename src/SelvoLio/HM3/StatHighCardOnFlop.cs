/*
 * Classifies each hand's flop by its highest card rank and stores one of six string-table labels
 * as the text value of the most recent hand that had a flop. Hands without a flop leave the stored
 * label unchanged, so Value can still describe an earlier hand, or be empty if no hand so far had
 * a flop.
 */
namespace SelvoLio.HM3
{
    public class StatHighCardOnFlop : StatBase
    {
        private string highCard;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopHappened) { return; }

            // Once a flop happened, the array must hold at least three entries, because indexes 0
            // to 2 are read directly.
            var flopcards = playerhand.FlopCardsAsIntArray;

            // Each card is reduced with % 13 and a remainder of 0 is treated as 13, so ranks run
            // from 1 to 13. The second and third variables keep a running maximum, so third ends
            // as the highest rank. For cards 9, 22 and 26: first is 9, second is max(9, 9) = 9,
            // and 26 % 13 is 0, so third becomes 13.
            var first = flopcards[0] % 13 == 0 ? 13 : flopcards[0] % 13;
            var second = flopcards[1] % 13 == 0 ? 13 : flopcards[1] % 13 > first ? flopcards[1] % 13 : first;
            var third = flopcards[2] % 13 == 0 ? 13 : flopcards[2] % 13 > second ? flopcards[2] % 13 : second;

            // Ranks 9 to 13 each get their own label; every rank below 9 shares the default label.
            switch (third)
            {
                case 9: highCard = StringTable.Get(247342); break;
                case 10: highCard = StringTable.Get(247360); break;
                case 11: highCard = StringTable.Get(247380); break;
                case 12: highCard = StringTable.Get(247402); break;
                case 13: highCard = StringTable.Get(247422); break;
                default: highCard = StringTable.Get(247440); break;
            }
        }

        public override string Header
        {
            get { return StringTable.Get(247476); }
        }
        public override string SearchTerms
        {
            get { return ""; }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(247508); }
        }

        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }
        public override string NumericalSortKey1
        {
            get { return StringTable.Get(107468); }
        }
        public override string HeaderMouseOverText
        {
            get { return StringTable.Get(247508); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return highCard; }
        }
        public override object Denominator
        {
            get { return null; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.None; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Text; }
        }

        public override object Clone()
        {
            return new StatHighCardOnFlop();
        }
        public StatHighCardOnFlop()
        {
            highCard =  "";
        }
    }
}
