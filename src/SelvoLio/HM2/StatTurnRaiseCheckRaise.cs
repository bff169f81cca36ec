/*
 * Measures how often the player re-raises when a turn check-raise is made against them, out of all
 * hands where they answered one. Each ProcessPlayerHand call may bump the denominator and then the
 * count using atomic increments. Value turns these into a double ratio, and the other properties
 * supply fixed labels and metadata.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnRaiseCheckRaise : StatBase
    {
        int count;
        int denominator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Because && binds tighter than ||, the hand is skipped if a second turn raise is
            // impossible given stack sizes, or if none of fold, call or raise against a
            // check-raise is recorded.
            if (playerhand.NoTurnSecondRaisePossibleDueToStackSizes || !playerhand.TurnFoldvsCheckRaise && !playerhand.TurnCallvsCheckRaise && !playerhand.TurnRaisevsCheckRaise)
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // Only the raise response is counted; a fold or call adds to the denominator alone.
            if(!playerhand.TurnRaisevsCheckRaise)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "XRTurn"; }
        }

        public override string SearchTerms
        {
            get { return "% CheckRaising Turn"; }
        }

        public override string UserStatname
        {
            get { return "Turn Check-Raise %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnRaiseCheckRaise"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Check-Raise"; }
        }

        public override string MouseOverText
        {
            get { return ""; }
        }

        public override object Value
        {
            // Unlike decimal-based stats, this returns a double: 2 raises in 5 hands gives 0.4.
            // With no qualifying hands, it returns double.MinValue.
            get { return denominator > 0 ? (1.0 * count) / denominator : double.MinValue; }
        }      

        public override object Denominator
        {
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters, not a copy of the current totals.
            return new StatTurnRaiseCheckRaise();
        }
    }
}
