/*
 * Computes the spread of a player's net big blinds per hand, scaled to a 100-hand sample.
 * ProcessPlayerHand records each hand's result in a running total, a hand counter and a sample
 * list. CalcStdDev uses the total and counter for the mean and the list for the squared distances.
 * The result is the population standard deviation of single hands multiplied by 10.
 */
using SelvoLio.HM3;
using LeakBuster;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatStdDevBigBlindPer100 : StatBase
    {
        /// <summary>
        /// Raw per-hand results in big blinds; the scaling to 100 hands happens only in CalcStdDev.
        /// </summary>
        private List<decimal> _stddevs;
        private double _total;
        private int _timesseen;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            System.Threading.Interlocked.Increment(ref this._timesseen);

            double initialvalue;
            double newvalue;
            // A compare-and-swap loop stands in for an atomic add, which Interlocked does not
            // offer for double; a failed exchange rereads _total and tries again.
            do
            {
                initialvalue = this._total;
                newvalue = initialvalue + (double)playerhand.NetBigBlindsWon;
            }
            while (initialvalue != System.Threading.Interlocked.CompareExchange(ref this._total, newvalue, initialvalue));

            // Unlike the counter and total, this Add is synchronized with a lock on the list.
            lock (this._stddevs) { this._stddevs.Add(playerhand.NetBigBlindsWon); }
        }

        public override string Header
        {
            get { return "StdDev BBs/100"; }
        }

        public override string SearchTerms
        {
            get { return "StdDev BBs/100 scoop std deviation standard swoop"; }
        }

        public override string UserStatname
        {
            get { return "Standard Deviation BB/100"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }

        public override string NumericalSortKey1
        {
            get { return "z008100"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "StdDev BBs/100"; }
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
            return new StatStdDevBigBlindPer100();
        }

        public double CalcStdDev()
        {
            // A counter of 0 gives a mean of 0, yet the empty list still makes the later division
            // 0 / 0, so the result is NaN.
            double avg = this._timesseen > 0 ? this._total / this._timesseen : 0;
            double sumOfDerivation = 0;
            foreach (decimal itm in this._stddevs)
            {
                double vl = (double)itm;
                sumOfDerivation += (vl - avg) * (vl - avg);
            }
            // The factor 10 is the square root of 100: a per-hand spread of 1.5 big blinds is
            // reported as 15 per 100 hands.
            return (Math.Sqrt(sumOfDerivation / this._stddevs.Count) * 10); 
        }

        public StatStdDevBigBlindPer100()
        {
            this._stddevs = new List<decimal>();
        }

    }
}
