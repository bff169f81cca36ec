/*
 * Computes the population standard deviation of a player's per-hand results, measured in units of
 * two big blinds and scaled to 100 hands. ProcessPlayerHand runs once per hand and adds the
 * converted result to a running total, a hand counter and a sample list. CalcStdDev then takes the
 * mean from the total and counter, and the spread from the stored samples.
 */
using SelvoLio.HM3;
using LeakBuster;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatStdDevBigBetPer100 : StatBase
    {
        /// <summary>
        /// Every converted hand result, kept so CalcStdDev can sum each sample's squared distance
        /// from the mean.
        /// </summary>
        private List<decimal> _stddevs;
        private double _total;
        private int _timesseen;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            System.Threading.Interlocked.Increment(ref this._timesseen);

            double initialvalue;
            double newvalue;
            // Converts the net amount won into units of two big blinds: winning 8 at a big blind
            // of 2 gives 8 / 2 / 2 = 2.
            double modifier = (double)playerhand.NetAmountWon / 2f / (double)playerhand.HandBigBlindSize;
            // Interlocked has no add for double, so the sum retries with CompareExchange until no
            // other thread changed _total between the read and the write.
            do
            {
                initialvalue = this._total;
                newvalue = initialvalue + modifier;
            }
            while (initialvalue != System.Threading.Interlocked.CompareExchange(ref this._total, newvalue, initialvalue));

            // List.Add is not thread-safe by itself, so it is guarded by a lock on the list.
            lock (this._stddevs)
            {
                this._stddevs.Add((decimal)modifier);
            }
        }

        public override string Header
        {
            get { return "StdDev $/100"; }
        }

        public override string SearchTerms
        {
            get { return "StdDev $/100 scoop std deviation standard swoop"; }
        }

        public override string UserStatname
        {
            get { return "Standard Deviation $100"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }

        public override string NumericalSortKey1
        {
            get { return "z009000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "StdDev $/100"; }
        }

        public override string MouseOverText
        {
            get { return "StdDev $/100: " + CalcStdDev(); }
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
            return new StatStdDevBigBetPer100();
        }

        public double CalcStdDev()
        {
            // With no hands the mean falls back to 0, but the division by Count below is then 0 /
            // 0, giving NaN.
            double avg = this._timesseen > 0 ? this._total / this._timesseen : 0;
            double sumOfDerivation = 0;
            foreach (decimal itm in this._stddevs)
            {
                double vl = (double)itm;
                sumOfDerivation += (vl - avg) * (vl - avg);
            }
            // Divides by Count, not Count - 1, and multiplies by 10, the square root of 100, to
            // scale the per-hand spread to 100 hands: samples 2 and -2 give mean 0, variance 4,
            // spread 2, returned as 20.
            return (Math.Sqrt(sumOfDerivation / this._stddevs.Count) * 10); 
        }

        public StatStdDevBigBetPer100()
        {
            this._stddevs = new List<decimal>();
        }

    }
}
