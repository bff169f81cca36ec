/*
 * Sorts the suits on a flop into one of three textures and reports the result as text.
 * ProcessPlayerHand maps each of the three flop card integers to a band of 13 and stores a code in
 * flush_texture. Value turns that code into a label. Each flop hand overwrites the code, so only
 * the most recently processed flop is reported.
 */
namespace SelvoLio.HM3
{
    public class StatFlushDrawTextureOnFlop : StatBase
    {
        /// <summary>
        /// Code 1 means all three cards share a band, 2 means exactly two share one, and 3 means
        /// all differ. It is 0 until a flop hand is processed.
        /// </summary>
        private int flush_texture;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopHappened)
                return;

            var flopsuit1 = 0;
            var flopsuit2 = 0;
            var flopsuit3 = 0;

            // Card integers are banded in blocks of 13: below 13 is band 1, 13 to 25 is band 2, 26
            // to 38 is band 3, and every value of 39 or more is band 4.
            if (playerhand.FlopCardsAsIntArray[0] < 13) flopsuit1 = 1;
            else if (playerhand.FlopCardsAsIntArray[0] < 26) flopsuit1 = 2;
            else if (playerhand.FlopCardsAsIntArray[0] < 39) flopsuit1 = 3;
            else flopsuit1 = 4;

            if (playerhand.FlopCardsAsIntArray[1] < 13) flopsuit2 = 1;
            else if (playerhand.FlopCardsAsIntArray[1] < 26) flopsuit2 = 2;
            else if (playerhand.FlopCardsAsIntArray[1] < 39) flopsuit2 = 3;
            else flopsuit2 = 4;

            if (playerhand.FlopCardsAsIntArray[2] < 13) flopsuit3 = 1;
            else if (playerhand.FlopCardsAsIntArray[2] < 26) flopsuit3 = 2;
            else if (playerhand.FlopCardsAsIntArray[2] < 39) flopsuit3 = 3;
            else flopsuit3 = 4;

            // For example, cards 5, 18 and 40 give bands 1, 2 and 4, which all differ, so the code
            // is 3. Cards 2, 7 and 30 give 1, 1 and 3, which falls through to the else branch as
            // 2.
            if (flopsuit1 == flopsuit2 && flopsuit1 == flopsuit3)
                flush_texture = 1;

            else if (flopsuit1 != flopsuit2 && flopsuit2 != flopsuit3 && flopsuit1 != flopsuit3)
                flush_texture = 3;

            else
                flush_texture = 2;
        }

        

        #region Overrides


        public override string Header => "FlTig";

        public override string SearchTerms => "";

        public override string UserStatname => "Flop Flush Texture";

        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => "Ap";

        public override string HeaderMouseOverText => "How the flop and flush draws where affected by the flop texture.";


        public override string MouseOverText => "";
        public override object Value
        {
            get
            {
                if (flush_texture == 1)
                    return "All flush draws with 1";

                if (flush_texture == 2)
                    return "Only some flush draws with 2";

                // Code 3 ends here, and so does the initial 0 before any flop hand has been
                // processed.
                return "No flush draws with 3";
            }
        }

        public override object Denominator => null;
        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;


        public override object Clone()
        {
            return new StatFlushDrawTextureOnFlop();
        }
        #endregion


    }
}
