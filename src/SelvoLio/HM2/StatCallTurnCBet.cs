/*
 * Tracks how often a player calls a continuation bet on the turn. ProcessPlayerHand counts every
 * hand where the player faced a turn c-bet and, among those, every call. Value turns the two
 * counters into a fraction, and Denominator reports the number of chances. The remaining
 * properties are fixed display labels and settings, and Clone starts an empty tally.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatCallTurnCBet : StatBase
    {

        //count of total times stat applied
        int total;
        //count for Count of calls
        int count;
        

        /// <summary>
        /// Both counters are updated with Interlocked.Increment, so concurrent calls on the same
        /// instance keep exact counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingTurnContinuationBet)
            {
                // total is bumped before the call check for every faced c-bet, so count is a
                // subset of total and never exceeds it.
                System.Threading.Interlocked.Increment(ref total);

                if (playerhand.CalledTurnContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref count);
                }

            }
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CCBt";
            }
        }

        public override string SearchTerms { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "cturncbet"; }
}

        public override string UserStatname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Turn C-bet"; }
}

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "9"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Turn C-bet: When facing a cbet on the turn, how often the player calls it"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 
                    "count(Player.n_flag_facing_river_contbet) = " + total.ToString()+
                    "count(Player.n_called_flop_cbet) = "+ count.ToString();}
        }


        public override object Value
        {
            // Returns the call fraction, so 4 calls in 10 chances give 0.4. With no chances it
            // returns decimal.MinValue instead of 0, so an empty tally is not shown as a 0% call
            // rate.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return total > 0 ? (decimal)count * 1.0m / total : decimal.MinValue; }
        }


        public override object Denominator
        {
            // Returns the bare int number of chances, unlike the four-value tuple of the three-bet
            // stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return total; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the current tallies are not copied.
            return new StatCallTurnCBet();
        }

    }
}
