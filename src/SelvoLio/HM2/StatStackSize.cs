/*
 * Sorts a player's stack, measured in big blinds, into a labelled range and reports that label as
 * a text stat. ProcessPlayerHand overwrites the single stackSizeRange field on every call, and
 * Value returns it. The stat therefore carries the label of the most recent hand rather than any
 * total, which fits the None aggregator. StatIncludeOnlyInReports returns the three translated
 * report names the stat is tied to.
 */
using SelvoLio.HM3;
using System.Collections.Generic;

namespace SelvoLio.HM2
{
    public class StatStackSize : StatBase
    {
        public override List<string> StatIncludeOnlyInReports
        {
            get
            {
                // A new list is built on every get, so a caller that changes its list does not
                // affect later reads.
                return new List<string>()
                {
                    SelvoLio.Language.Trans("161377945aa733eb01e9f6f82e8d02420b286ed172", "Player Stats"),
                    SelvoLio.Language.Trans("161377945aa733ebcb54c1e022ee5713b4ad7bd786", "Hand Results"),
                    SelvoLio.Language.Trans("161377945aa733eb06d5d41206f431630b8d8ddb17", "Filtered Reports"),
                };
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each bound is an inclusive upper limit, tested from the smallest up, and the first
            // match wins. Exactly 10 lands in "< 10BB", and 12.5 fails the first test and lands in
            // "10-15BB". 100 lands in "81-100BB", and 100.5 in "101-150BB". Any value of 10 or
            // below, negative ones included, takes the first bucket.
            if (playerhand.StackSizeInBB <= 10)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb5b7a2b848acb1daf4dcb04bb46", "< 10BB");
            }
            else if (playerhand.StackSizeInBB <= 15)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb3eacf771a5b7b62442144a20f1", "10-15BB");
            }
            else if (playerhand.StackSizeInBB <= 25)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733ebae4a1fc3ed7efd20c378bfc3b2", "16-25BB");
            }
            else if (playerhand.StackSizeInBB <= 40)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb944bce4e9444dd236ac6ee145b", "26-40BB");
            }
            else if (playerhand.StackSizeInBB <= 60)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733ebfd33bccff2a0a8b19b99b138e1", "41-60BB");
            }
            else if (playerhand.StackSizeInBB <= 80)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb8df6b7bc5bedd8f78df3bf5d9d", "61-80BB");
            }
            else if (playerhand.StackSizeInBB <= 100)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb454d7cb93c6b51d3f881c4bc0e", "81-100BB");
            }
            else if (playerhand.StackSizeInBB <= 150)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb6a1283718caf79acd185105908", "101-150BB");
            }
            else if (playerhand.StackSizeInBB <= 250)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb6e3fed3cad40a4ccfe50bca019", "151-250BB");
            }
            else if (playerhand.StackSizeInBB <= 350)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eb5938c5617676aacc063d47f440", "251-350BB");
            }
            else if (playerhand.StackSizeInBB <= 500)
            {
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733eba02b68c4ed0cd25f1e22eb3c95", "351-500BB");
            }
            else
            {
                // Every stack above 500 big blinds ends here, with no upper limit.
                stackSizeRange = SelvoLio.Language.Trans("161377945aa733ebb2b7f17ed00c460b80bde15c73", "500+");                
            }
        }

        public override string Header => SelvoLio.Language.Trans("161377945aa733ebca662aeea21cd830e2c48c1a5f", "Stack Size");

        public override string SearchTerms => SelvoLio.Language.Trans("1613779add09ad9263d0b27b86b4c1634dc20db59b", "size deep big shallow blinds stack bb");

        public override string UserStatname => SelvoLio.Language.Trans("161377945aa733ebca662aeea21cd830e2c48c1a5f", "Stack Size");
        /// <summary>
        /// Holds only the label for the last processed hand, and each call to ProcessPlayerHand
        /// replaces it.
        /// </summary>
        private string stackSizeRange;
        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("151ca9a9deec03b9343c2b32e23f45cd9d7da4", "Hands");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("161377945aa733eb0c3dfdf297d278ad3df5519f4d", "Stack Size based on players Big Blind Stack");

        public override string MouseOverText => "";

        /// <summary>
        /// Returns the label string itself, not a count, in line with the Text data type.
        /// </summary>
        public override object Value => stackSizeRange;

        public override object Denominator => null;

        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;

        /// <summary>
        /// Returns a fresh instance with an empty label rather than a copy of the current one.
        /// </summary>
        public override object Clone()
        {
            return new StatStackSize();
        }

        public StatStackSize()
        {
            // Starts as an empty string so Value is not null before the first hand is processed.
            stackSizeRange = "";

        }
    }
}
