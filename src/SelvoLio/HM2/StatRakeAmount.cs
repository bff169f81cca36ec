/*
 * Sums the rake of cash hands into a running total, reported as a currency stat aggregated by
 * summing, with no denominator. ProcessPlayerHand adds each hand's AccurateRakeAmount through a
 * lock-free compare-and-swap loop. MouseOverText and Value both read the current total.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// HM2 Rake (cash hand only)
    /// </summary>
    public class StatRakeAmount : StatBase
    {
        /// <summary>
        /// Running sum in the units of AccurateRakeAmount. It starts at 0 and is changed only by
        /// the loop in ProcessPlayerHand.
        /// </summary>
        double _totalRakeAmount;
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get { return StatCashTourneyFilter.CashOnly; }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Interlocked has no add for double, so the total is read, the new sum is computed,
            // and the result is stored only if the field still holds the value read; otherwise the
            // loop retries with the fresh total. Example: a total of 1.50 plus 0.25 stores 1.75,
            // and CompareExchange returns 1.50, which equals orig, so the loop ends.
            double orig, newvalue;
            do
            {
                orig = _totalRakeAmount;
                newvalue = orig + (double)playerhand.AccurateRakeAmount;
            }
            while (orig != System.Threading.Interlocked.CompareExchange(ref _totalRakeAmount, newvalue, orig));
        }

        #region metadata
        public override string Header
        {
            get
            {
                return "Rake";
            }
        }

        public override string SearchTerms 
        {
            get
            {
                return "rake";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Rake";
            }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake;  }
        }

        public override string NumericalSortKey1
        {
            get { return "00008"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Rake";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // double.ToString formats with the current culture and does not round the total to
                // cents.
                return "Rake (cash hands only, assuming $0.25 big blind) = " + _totalRakeAmount.ToString();
            }
        }

        public override object Value
        {
            get
            {
                return _totalRakeAmount;
            }
        }

        public override object Denominator
        {
            get
            {
                // Null because Value is a plain sum, not a ratio.
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Currency; }
        }

        public override object Clone()
        {
            return new StatRakeAmount();
        }
        #endregion //metadata
    }
}
