/*
 * Counts small-blind open raises into an unopened pot that win preflop without the betting going
 * further, relative to all such open raises. ProcessPlayerHand first requires a preflop raise, an
 * unopened pot and the small-blind seat, and counts each such hand as a chance. A chance also
 * counts as a win when the player did not see the flop, won a positive net amount and made no
 * three-, four- or five-bet. Each win is written to the console with the hand's description, hole
 * cards and action string, followed by the running counters.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSBStealWin : StatBase
    {
        private int _count_int;
        private int _opportunityCount_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The three filters are independent, so their order does not change which hands are
            // counted.
            if (playerhand.DidPFR == false)
                return;

            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            if (playerhand.Position != PositionType.SmallBlind)
                return;

            Interlocked.Increment(ref _opportunityCount_int);

            // Example: the player raises, the big blind folds, and NetAmountWon is positive with
            // no flop seen, so the hand counts. If instead the big blind three-bets and the player
            // four-bets and then wins, DidFourBet excludes the hand.
            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0 && playerhand.DidThreeBet == false && playerhand.DidFourBet == false && playerhand.DidFiveBet == false)
            {
                Interlocked.Increment(ref _count_int);
                Console.WriteLine(playerhand.GameTypeDescription + " " + playerhand.HoleCardString + " " + playerhand.PreflopActionsString);
                Console.WriteLine("Count " + _count_int + " Opportunity Count " + _opportunityCount_int);
            }
        }
        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Open Raise Win"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB PFR Win LOSEME LMRAI!!"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Open Raise Winner vs. Unopened"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0050.0000.0070"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of time you open raise as SB when the button is unopened and you was the winner."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The num opportunities is " + _opportunityCount_int.ToString() + ". The count is " + _count_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_opportunityCount_int > 0)
                {
                    // Example: 30 uncontested wins out of 50 open raises gives 0.6.
                    return ((decimal)_count_int * (decimal)1.0) / ((decimal)_opportunityCount_int);
                }
                else
                {
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _opportunityCount_int;
            }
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


        #region Constructors

        /// <summary>
        /// A clone starts with zero counts, and nothing is copied from this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBStealWin();
        }

        #endregion

    }
}
