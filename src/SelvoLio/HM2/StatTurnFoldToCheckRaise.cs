/*
 * Computes how often the player folds when check-raised on the turn, out of all hands where they
 * folded, called or raised against that check-raise. The three responses are tested in the order
 * fold, call, raise, so each hand adds to at most one counter. Unlike the other turn stats, Value
 * returns a double and uses double.MinValue when there is no data.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnFoldToCheckRaise : StatBase
    {
        private int myTurnsFoldedToCheckRaises = 0;
        private int myTurnCallvsCheckRaises = 0;
        private int myTurnRaisevsCheckRaises = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Because of the else-if chain, a hand flagged with several responses is counted once,
            // under the first of fold, call or raise.
            if (playerhand.TurnFoldvsCheckRaise)
            {
                Interlocked.Increment(ref myTurnsFoldedToCheckRaises);
            }
            else if (playerhand.TurnCallvsCheckRaise)
            {
                Interlocked.Increment(ref myTurnCallvsCheckRaises);
            }
            else if (playerhand.TurnRaisevsCheckRaise)
            {
                Interlocked.Increment(ref myTurnRaisevsCheckRaises);
            }
            else
            {
                // Hands with none of the three flags fall through to here and leave every counter
                // unchanged.
                return;
            }
        }


        public override string Header
        {
            get { return "Turn Fold to CheckRaise"; }
        }

        public override string SearchTerms
        {
            get { return "TFCR"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_foldCR"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5600"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Fold to CheckRaise"; }
        }

        public override string MouseOverText
        { 
            get { return "";}
        }

        public override object Value
        {
            // The cast on the first term makes the whole sum a double. For example, 2 folds, 5
            // calls and 1 raise give 2 / 8 = 0.25.
            get { return myTurnsFoldedToCheckRaises + myTurnCallvsCheckRaises + myTurnRaisevsCheckRaises > 0 ? (double)myTurnsFoldedToCheckRaises / ((double)myTurnsFoldedToCheckRaises + myTurnCallvsCheckRaises + myTurnRaisevsCheckRaises) : double.MinValue; }
        }

        public override object Denominator
        {
            // This int sum matches the divisor used in Value.
            get { return myTurnsFoldedToCheckRaises + myTurnCallvsCheckRaises + myTurnRaisevsCheckRaises; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// The clone starts with all three counters at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatTurnFoldToCheckRaise();
        }
    }
}
