/*
 * Computes a river aggression ratio from the player's river action string. Each 'B' or 'R'
 * character adds to a bet or raise counter, and each 'C' adds to a third counter. All counters are
 * updated atomically, so hands can be processed concurrently. Value divides bets plus raises by
 * the 'C' count, and Denominator reports that count for averaging.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverAgg : StatBase
    {
        /// <summary>
        /// Count of 'B' characters across all processed river action strings.
        /// </summary>
        private int _countBetCheckOnRiver;
        /// <summary>
        /// Count of 'R' characters across all processed river action strings.
        /// </summary>
        private int _countRaiseAndBetOnRiver;
        /// <summary>
        /// Count of 'C' characters; it is the divisor used by Value.
        /// </summary>
        private int _count;
        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that did not reach the river, or that have an empty river string, are skipped.
            if (playerhand.SawRiver && playerhand.RiverActionsString.Length > 0)
            {
                string riveractions = playerhand.RiverActionsString;

                for (int i = 0; i < riveractions.Length; i++)
                {
                    // Any character other than 'B', 'C' or 'R' is ignored. One hand can add to
                    // several counters, so "BR" adds one bet and one raise.
                    switch (riveractions[i])
                    {
                        case 'B':
                            Interlocked.Increment(ref _countBetCheckOnRiver);
                            break;
                        case 'C':
                            Interlocked.Increment(ref _count);
                            break;
                        case 'R':
                            Interlocked.Increment(ref _countRaiseAndBetOnRiver);
                            break;
                    }
                }
            }
        }



        
        
        public override string Header
        {
            get { return "Agg R"; }
        }

        public override string SearchTerms
        {
            get { return "River turn aggression trc aggtur aggtrc aggr stats RiverAgg agg r "; }
        }

        public override string UserStatname
        {
            get { return "Number of times fraction of bets and raises out of all actions on the river"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Aggression; }
        }

        public override string NumericalSortKey1
        {
            get { return "#.##"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Aggression on river"; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Number of times fraction of bets and raises out of all actions on river. Bets/Check count: " +
                    _countBetCheckOnRiver + ", Raises count: " + _countRaiseAndBetOnRiver + ", Total count: " + _count;
            }
        }

        public override Object Value
        {
            get
            {
                // With no 'C' entries the division is skipped, and the sum of bets and raises is
                // doubled and returned as an int. Otherwise the result is a double. For example, 2
                // 'B', 1 'R' and 2 'C' give 3 / 2 = 1.5.
                if (_count == 0)
                    return (_countBetCheckOnRiver + _countRaiseAndBetOnRiver) * 2;
                else
                    return (_countBetCheckOnRiver + _countRaiseAndBetOnRiver) / 1.0 / _count;
            }
        }

        public override Object Denominator
        {
            // The 'C' count, which is the same divisor Value uses.
            get { return _count; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override Object Clone()
        {
            return new StatRiverAgg();
        }



    }
}
