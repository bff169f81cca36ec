/*
 * Tracks how often a player calls a turn continuation bet, counting only hands whose CheckTurn
 * flag is false. ProcessPlayerHand bumps a chance counter and a call counter for each such hand.
 * Value divides the two, and Denominator reports the chance count. The other properties are fixed
 * display settings, and Clone starts an empty tally.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatCallTurnCBetIP : StatBase
    {

        //count of total times stat applied
        int total;
        //count for Count of calls
        int count;
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with CheckTurn true are skipped entirely, so neither counter moves for them.
            // Otherwise this is the same test as StatCallTurnCBet, so this stat's total is at most
            // that stat's total over the same hands.
            if (playerhand.FacingTurnContinuationBet && (playerhand.CheckTurn==false))
            {
                // total is counted before the call check, so count can never exceed it.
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
                return "CCBt(IP)";
            }
        }

        public override string SearchTerms { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "cturncbetip"; }
}

        public override string UserStatname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Turn C-bet (IP)"; }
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
            get { return "Call Turn C-bet IP: How often facing a turn cbet the player calls it (in position)"; }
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
            // Gives calls divided by chances, so 3 calls in 12 chances give 0.25. With no chances
            // it returns decimal.MinValue, not 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return total > 0 ? (decimal)count * 1.0m / total : decimal.MinValue; }
        }


        public override object Denominator
        {
            // Returns the int chance count directly as the denominator.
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
            // Returns a fresh instance whose counters start at zero rather than a copy of this
            // one's counts.
            return new StatCallTurnCBetIP();
        }

    }
}
