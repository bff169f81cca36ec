/*
 * Computes a flop aggression factor from the action letters in FlopActionsString, for hands that
 * saw the flop. Each B and R counts as aggressive and each C as passive. Value compares the two
 * sums, with a fallback when there were no calls.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopAgg : StatBase
    {

        private int count_Bet = 0;
        private int count_Raise = 0;
        private int count_Call = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            if (playerhand.SawFlop == false) return;

            // An empty action string would add nothing anyway, so returning here only skips the
            // loop.
            if (playerhand.FlopActionsString.Length == 0) return;

            string actions = playerhand.FlopActionsString;

            // Every letter is examined, so a string with two B's adds two bets, and letters other
            // than B, R and C are ignored.
            for (int i = 0; i < actions.Length; i++)
            {
                switch (actions[i])
                {
                    case 'B':
                        System.Threading.Interlocked.Increment(ref count_Bet);
                        break;
                    case 'R':
                        System.Threading.Interlocked.Increment(ref count_Raise);
                        break;
                    case 'C':
                        System.Threading.Interlocked.Increment(ref count_Call);
                        break;
                }
            }
        }



        public override string Header
        {
            get { return "Agg Factor"; }
        }

        public override string SearchTerms
        {
            get { return "aggflop"; }
        }

        public override string UserStatname
        {
            get { return "statFlopAggogressionFactor"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Aggression; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000030"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "This is the number of aggressive actions you make on the flop"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "This stat is the ratio of the total number of aggressive actions in the ratio of calls" + "\nNumber of aggressive actions: " + this.count_Bet + "\nNumber of actual calls: " + this.count_Raise +
                    "\nNumber of actual calls: " + this.count_Call;
            }
        }

        public override object Value
        {
            get
            {
                // With no calls the ratio is undefined, so the aggressive total is doubled
                // instead, and 3 bets plus 1 raise give 8. Both branches here return a boxed int,
                // while the division below returns a double.
                if (count_Call == 0)
                {
                    if ((this.count_Bet + this.count_Raise)==0) return 0;
                    return ((this.count_Bet + this.count_Raise)*2);
                }

                // For example, 3 bets, 1 raise and 2 calls give 4 / 2 = 2.0. The 1.0d forces
                // floating-point division.
                return (this.count_Bet + this.count_Raise)/(1.0d)/this.count_Call;
            }
        }

        public override object Denominator
        {
            // This reports the call count alone, so it is zero whenever Value used the no-call
            // fallback.
            get { return this.count_Call; }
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
            return new StatFlopAgg();
        }
    }
}
