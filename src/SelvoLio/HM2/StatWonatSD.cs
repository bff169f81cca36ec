/*
 * Adds up the net amount won over every hand the player took to showdown. ProcessPlayerHand adds
 * each showdown hand's NetAmountWon to one shared double with a compare-and-swap loop so
 * concurrent calls do not lose updates. Value returns that running sum directly, and the Sum
 * aggregator combines it with others.
 */
using SelvoLio.HM3;
using System;
namespace SelvoLio.HM2
{
    public class StatWonatSD : StatBase
    {
        /// <summary>
        /// Running sum of net amounts at showdown; losses reduce it, so it can be negative.
        /// </summary>
        private double wonAtShowdownSum;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Non-showdown hands contribute nothing to the sum.
            if (!playerhand.SawShowdown) return;
            double avg;
            double newSum;
            // Reads the current sum, adds this hand, and swaps only if no other thread changed the
            // field in between; otherwise it reads again and retries.
            do
            {
                avg = wonAtShowdownSum;
                newSum = avg + (double)playerhand.NetAmountWon;
            }
            while (avg != System.Threading.Interlocked.CompareExchange(ref wonAtShowdownSum, newSum, avg));
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Won@SD"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "won at showdown"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "$WonWhenTS"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "-9999.99^^zz^^zz^^3^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Amount Won in $ at Showdown"; }
        }

        public override string MouseOverText
        {
            // Shows the raw running sum read from the field, with no division applied.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Amount Won in $ at Showdown is averaged for the entire time this player has been seen. You have seen this player on average win " + wonAtShowdownSum.ToString(); }
        }

        public override object Value
        {
            // Returns the boxed double sum with no division: a player who won 50 and lost 20 at
            // showdown shows 30.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return wonAtShowdownSum; }
        }

        public override object Denominator
        {
            // No denominator, consistent with the value being a plain sum.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            // Sum aggregator, so values from several instances are added together rather than
            // averaged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Currency; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a new instance whose sum starts at zero.
            return new StatWonatSD();
        }

    }
}
