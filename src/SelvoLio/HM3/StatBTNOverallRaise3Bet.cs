/*
 * Computes, for hands played on the button, how often a preflop raise into an unraised pot was
 * then met by a three-bet. ProcessPlayerHand filters each hand and increments two counters. Value
 * turns them into a ratio and Denominator reports how many hands passed the filter. MouseOverText
 * shows both raw counts, and Clone gives a fresh instance whose counters start at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNOverallRaise3Bet : StatBase
    {
        int OpportunitiesToFaceUnraisedPotThenRaise = 0;
        int informTimesRais = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. The opportunity count is the number of button hands
            // where the player raised an unraised pot, whatever happened afterwards.
            if( playerhand.FacingUnraisedPotPreFlop && playerhand.DidPfr && playerhand.Position == PositionType.Button)
            {
                // The increments use Interlocked, so parallel calls on one instance keep exact
                // counts.
                Interlocked.Increment(ref OpportunitiesToFaceUnraisedPotThenRaise);
                
                // Only hands already counted as opportunities reach this check, so informTimesRais
                // never exceeds OpportunitiesToFaceUnraisedPotThenRaise.
                if (playerhand.FacingPreFlopThreeBet)
                    Interlocked.Increment(ref informTimesRais);
            }
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN Raise 3Bet"; }
        }



        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN Raise Overall (OR vs unopened) Percent of times put in extra raise (to isolate, or to 3bet) after pot has been raised, name of site statistic: PFRaised (IP) [BTN, All Unopened]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN Raise Overall vs unopened\r\nClick to open up more spot statistics details" + "\r\nOpportunities to Raise = " + OpportunitiesToFaceUnraisedPotThenRaise.ToString() + "\r\nUnopened PotInformTimes Raise = " + informTimesRais.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Example: 8 qualifying hands, 2 of them facing a three-bet, give 2/8 = 0.25. With
                // zero opportunities decimal.MinValue is returned, which avoids dividing by zero.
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
            return new StatBTNOverallRaise3Bet();
        }
    }
}
