/*
 * Computes the population standard deviation of a player's net big blinds won per hand.
 * ProcessPlayerHand runs once per hand, adding the result to a running total and a hand counter
 * and appending it to a sample list. CalcStdDev derives the mean from the total and counter, then
 * measures how far the stored samples spread around it.
 */
using SelvoLio.HM3;
using LeakBuster;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatStdDevBigBlind : StatBase
    {
        /// <summary>
        /// One entry per processed hand, holding the unconverted decimal result.
        /// </summary>
        private List<decimal> _stddevs;
        private double _total;
        private int _timesseen;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            System.Threading.Interlocked.Increment(ref this._timesseen);

            double initialvalue;
            double newvalue;

            // Interlocked has no add for double, so the loop retries CompareExchange until no
            // other thread changed _total between reading it and writing the sum.
            do
            {
                initialvalue = this._total;
                newvalue = initialvalue + (double)playerhand.NetBigBlindsWon;
            }
            while (initialvalue != System.Threading.Interlocked.CompareExchange(ref this._total, newvalue, initialvalue));

            // The sample list is appended under a lock, while the total and counter use
            // Interlocked.
            lock (this._stddevs)
            {
                this._stddevs.Add(playerhand.NetBigBlindsWon);
            }
        }

        public override string Header
        {
            get { return "StdDev BBs"; }
        }

        public override string SearchTerms
        {
            get { return "StdDev BBs scoop std deviation standard swoop BB"; }
        }

        public override string UserStatname
        {
            get { return "Standard Deviation BBs"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }

        public override string NumericalSortKey1
        {
            get { return "z008000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "StdDev BBs"; }
        }

        public override string MouseOverText
        {
            get { return "StdDev BBs: " + CalcStdDev(); }
        }

        public override object Value
        {
            get { return this.CalcStdDev(); }
        }

        public override object Denominator
        {
            get { return 1; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override object Clone()
        {
            // The clone starts with no samples and zero totals; collected hands are not copied.
            return new StatStdDevBigBlind();
        }

        public double CalcStdDev()
        {
            // The fallback mean of 0 avoids dividing the total by zero, but with no samples the
            // division by Count below is 0 / 0 and the result is NaN.
            double avg = this._timesseen > 0 ? this._total / this._timesseen : 0;
            double sumOfDerivation = 0;
            foreach (decimal itm in this._stddevs)
            {
                double vl = (double)itm;
                sumOfDerivation += (vl - avg) * (vl - avg);
            }
            // Population form, dividing by Count: results of 3, 1 and -1 give mean 1, squared
            // distances 4, 0 and 4, variance 8 / 3 and a spread of about 1.63.
            return (Math.Sqrt(sumOfDerivation / this._stddevs.Count)); 
        }

        public StatStdDevBigBlind()
        {
            this._stddevs = new List<decimal>();
        }

    }
}
