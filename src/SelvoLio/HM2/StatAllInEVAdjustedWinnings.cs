/*
 * Sums cash-game winnings with all-in hands counted at their expected earnings instead of their
 * actual result. ProcessPlayerHand splits each hand into one of two paths. An all-in hand with a
 * usable equity adds its expected earnings to TotalExpectedWon and its actual net to TotalLost.
 * Every other hand adds its actual net to TotalWon. Value reports TotalExpectedWon plus TotalWon,
 * so the actual result of the qualifying all-in hands stays out of the figure.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAllInEVAdjustedWinnings : StatBase
    {
        /// <summary>
        /// Running sum of ExpectedAllInEarningsForHand over qualifying all-in hands, and one of the
        /// two terms of Value.
        /// </summary>
        double TotalExpectedWon = 0;
        double TotalWon = 0;
        /// <summary>
        /// Holds the summed actual NetAmountWon of the qualifying all-in hands; it feeds
        /// MouseOverText but not Value.
        /// </summary>
        double TotalLost = 0;
        int AllInHands = 0;


        public override string Header
        {
            get { return "AI EV ADJ WON"; }
        }

        public override string SearchTerms
        {
            get { return "ALLIN EXPECTED WON"; }
        }

        public override string UserStatname
        {
            get { return "All-In EV Adjusted Winnings"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.AE8"; }
        }

        public override string HeaderMouseOverText
        {
            get 
            {
                return "All-In EV Adjusted Winnings";
            }
        }

        public override string MouseOverText
        {
            get 
            {
                return "Total Won:" + TotalWon.ToString("C2") +
                       " Total Lost:" + TotalExpectedWon.ToString("C2") + " Total AllIn Hands: " + AllInHands.ToString() + " Total Expected Winnings: " + TotalLost.ToString("C2");
            }
        }

        public override object Value
        {
            get 
            {
                // Example: non-all-in hands netting +5 and -2 make TotalWon 3, and one all-in hand
                // expected to earn 4 brings Value to 7, whatever that all-in hand actually won.
                return TotalExpectedWon + TotalWon;
            }
        }

        public override object Denominator
        {
            get 
            {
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
                return StatDataTypes.Currency;
            }
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only if it went all in on some street and its equity is not -1000;
            // an all-in hand whose equity is -1000 falls to the else branch and counts at its
            // actual result.
            if ((playerhand.StreetWentAllIn != StreetType.NoStreetType)
                && playerhand.EquityPCTWhenAllin != -1000)
                {
                    Interlocked.Increment(ref AllInHands);
                    double oldvalue1;
                    double newvalue1;
                    // Interlocked has no add for double, so the loop reads the total, computes the
                    // sum and stores it only if the field still holds the value read; if another
                    // thread changed it in between, the loop retries.
                    do
                    {
                        oldvalue1 = TotalExpectedWon;
                        newvalue1 = oldvalue1 + (double)playerhand.ExpectedAllInEarningsForHand;
                    } while (oldvalue1 != System.Threading.Interlocked.CompareExchange(ref TotalExpectedWon, newvalue1, oldvalue1));
                do
                {
                    oldvalue1 = TotalLost;
                    newvalue1 = oldvalue1 + (double)playerhand.NetAmountWon;
                } while (oldvalue1 != System.Threading.Interlocked.CompareExchange(ref TotalLost, newvalue1, oldvalue1));
            }
            else
            {
                double oldvalue;
                double newvalue;
                do
                {
                    oldvalue = TotalWon;
                    newvalue = oldvalue + (double)playerhand.NetAmountWon;
                } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref TotalWon, newvalue, oldvalue));
            }
        }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed totals; the sums gathered so far are not
            // carried over.
            return new StatAllInEVAdjustedWinnings();
        }
    }
}
