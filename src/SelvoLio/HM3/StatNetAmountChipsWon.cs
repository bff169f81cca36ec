/*
 * Keeps a running net total of chips won or lost over the processed hands and reports it as a
 * summed chip figure for tournament hands. ProcessPlayerHand adds each hand's NetAmountWon to a
 * shared double with a compare-and-swap loop, so concurrent calls do not overwrite each other's
 * additions. Value truncates that running total to an int when read. Clone returns a new instance
 * with a zero total rather than a copy of the accumulated one.
 */
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatNetAmountChipsWon : StatBase
    {
        /// <summary>
        /// Running sum of NetAmountWon over all hands. It starts at 0 and is written only through
        /// the CompareExchange loop below.
        /// </summary>
        private double m_value;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            double original;
            double sum;
            // If another thread stores a new total between the read and the exchange,
            // CompareExchange returns that newer value, which no longer equals original, so the
            // loop rereads and adds again. For example, original is 100 and this hand is -30, but
            // another thread has already stored 150, so the next pass computes 120.
            do
            {
                original = m_value;   // note the original value
                sum = original + (double)playerhand.NetAmountWon;	// calculate what we need to add atomically
            } while (original != System.Threading.Interlocked.CompareExchange(ref m_value, sum, original));	// try and update if value still same as original, ortherwise loop
        }	
        public override string Header
        {
            get
            {
                return "Net Won";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "winnings,won,net won,won net,won,loss,net loss,net winnings,winnings net,loss net,net loss,flush,straigh,chips,c,cc,tc";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "net_won";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "02";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Net amount won from the pot";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Net amount won from the pot";
            }
        }
        public override object Value
        {
            get
            {
                // The cast truncates toward zero, so a total of -12.7 reads as -12 and 99.9 reads
                // as 99.
                return (int)m_value;
            }
        }
        public override object Denominator
        {
            get
            {
                // Null because the value is a plain total, not a ratio over some count.
                return null;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Sum;
            }
        }	
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Chips;
            }
        }
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                // Marked tournament-only, which matches the Chips currency and data type.
                return StatCashTourneyFilter.TourneyOnly;
            }
        }
        public override CurrencyType CurrencyType
        {
            get
            {
                // The getter always reports Chips, whatever the setter passed to the base.
                return SelvoLio.CurrencyType.Chips;
            }
            set
            {
                base.CurrencyType = value;
            }
        }
        public override object Clone()
        {	
            // Starts from a zero total rather than copying m_value.
            return new StatNetAmountChipsWon();
        }
        public StatNetAmountChipsWon()
        {
        }

    } // class StatNetAmountChipsWon
} // namespace
