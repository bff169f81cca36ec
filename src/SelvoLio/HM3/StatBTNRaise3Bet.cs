/*
 * Counts button hands where the player raised an unraised pot preflop and, of those, how many then
 * faced a three-bet, and reports the ratio. The filter and counters match StatBTNOverallRaise3Bet
 * apart from the order of the conditions, and this class differs only in its labels.
 * ProcessPlayerHand is called per hand. Value and Denominator read the counters, and Clone returns
 * an instance with both counters at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNRaise3Bet : StatBase
    {
        int OpportunitiesToFaceUnraisedPotThenRaise = 0;
        int informTimesRais = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Position is tested first. Because && short-circuits, a non-button hand never reads
            // the other two properties, but the set of counted hands is the same whatever the
            // order.
            if (playerhand.Position == PositionType.Button && playerhand.FacingUnraisedPotPreFlop && playerhand.DidPfr)
            {
                Interlocked.Increment(ref OpportunitiesToFaceUnraisedPotThenRaise);
                
                // This check is nested, so a faced three-bet is counted only for hands already
                // counted as opportunities, which keeps the ratio at or below 1.
                if (playerhand.FacingPreFlopThreeBet)
                    Interlocked.Increment(ref informTimesRais);
            }
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN vs COSteal 3Bet"; }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN Raise Overall (OR vs unopened) Percent of times put in extra raise (to isolate, or to 3bet) after pot has been raised, name of site statistic: PFRaised (IP) [BTN, CO Open]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN Raise Overall vs CO open\r\nClick to open up more spot statistics details" + "\r\nOpportunities to Raise = " + OpportunitiesToFaceUnraisedPotThenRaise.ToString() + "\r\nUnopened PotInformTimes Raise = " + informTimesRais.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Example: 5 opportunities and 1 three-bet give 0.2 as a decimal fraction. With no
                // opportunities the sentinel decimal.MinValue is returned instead of dividing.
                return OpportunitiesToFaceUnraisedPotThenRaise > 0 ?
                    (decimal)informTimesRais * 1.0m / (decimal)OpportunitiesToFaceUnraisedPotThenRaise : decimal.MinValue;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return OpportunitiesToFaceUnraisedPotThenRaise;
            }
        }


        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get{ return StatCategories.FourBetPlus; }
        }


        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Deeptack PFRaise PFR"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
        {
            return new StatBTNRaise3Bet();
        }
    }
}
