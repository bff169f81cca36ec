/*
 * Computes how often the player bets the turn among hands where
 * OpponentCheckedTurnContinuationBetAndPlayerIsInPosition is set and no first 3-bet position is
 * recorded. It uses the same counting scheme as the 3-bet in-position stat, but the 3-bet test is
 * inverted. As a result, each hand with the in-position flag feeds exactly one of the two stats.
 * ProcessPlayerHand adds an opportunity for each qualifying hand, and a success when BetTurn is
 * true. Value divides the two, and Denominator exposes the opportunity count.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetAfterMissedTurnCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands, used as the divisor of Value and returned by Denominator.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// Qualifying hands in which the player bet the turn.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The skip happens when a 3-bet position is present, which is the opposite of the
            // 3-bet variant. FirstThreebetPositionType must equal NoPositionType, compared as a
            // short, for the hand to count.
            if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition || playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
            {
                return;
            }
            // Interlocked keeps the increment atomic when several threads feed hands to one
            // instance.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            // No turn bet means the hand counts only as an opportunity.
            if (!playerhand.BetTurn)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this._PsuccessCounter);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T- Bet - vs Check after missed turn c-Bet IP";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T-BET-IP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "TurnBetAfterMissedTurnContinuationBetInPosition";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsMissedCbet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "1";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Number of hands where villain checks back the turn after having missed the flop continuation bet and hero is in position on the turn as a % of all turns in raised pots when hero bets the river";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Zero opportunities returns decimal.MinValue instead of dividing.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 7 turn bets over 10 opportunities give 0.7m; the cast to decimal avoids
                // integer division.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Boxed int opportunity count, matching Value's divisor.
                return this._PopportunityCounter;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The fresh instance has zeroed counters, so cloning does not copy results.
            return new StatTurnBetAfterMissedTurnCBetRaisedPotIP();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetAfterMissedTurnCBetRaisedPotIP()
        {
        }
    }
}
