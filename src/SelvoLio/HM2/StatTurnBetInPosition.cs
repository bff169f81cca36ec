/*
 * Computes how often the player bets the turn among in-position turns where the player either bet
 * or checked. ProcessPlayerHand ignores hands without InPositionOnTurn, then counts a success for
 * BetTurn or a failure for CheckTurn; a hand with neither flag adds nothing. Unlike the
 * counter-based stats beside it, this one stores successes and failures, and derives the
 * opportunity count as their sum. MouseOverText shows both raw counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetInPosition : StatBase
    {
        /// <summary>
        /// In-position turns on which the player bet.
        /// </summary>
        private int _PsuccessCounter = 0;

        /// <summary>
        /// In-position turns on which the player checked and did not bet.
        /// </summary>
        private int _PfailCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Out-of-position turns are dropped before any counter is touched.
            if (!playerhand.InPositionOnTurn)
            {
                return;
            }
            // BetTurn is tested first, so a hand with both BetTurn and CheckTurn set counts only
            // as a success.
            if (!playerhand.BetTurn)
            {
                // With neither a bet nor a check, the hand is left out entirely, even from the
                // divisor.
                if (!playerhand.CheckTurn)
                {
                    return;
                }
                // Atomic increment so that concurrent calls do not lose failures.
                System.Threading.Interlocked.Increment(ref this._PfailCounter);
                return;
            }
            System.Threading.Interlocked.Increment(ref this._PsuccessCounter);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T-bet - BB after c-bet if in position";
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
                return "TurnBetAfterFlopBetAndInPosition";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Turn;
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
                return "Number of turns where hero is in position on the flop and turn and villain checks the flop and turn continuation bet as a % of turns where villain checks the turn when hero is in position on flop and turn";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Example output with 4 bets and 6 checks: "Successful = 4, Failed = 6".
                return "Successful = " + this._PsuccessCounter.ToString() + ", Failed = " + this._PfailCounter.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // When both counts are zero the getter returns decimal.MinValue rather than
                // dividing by zero.
                if (this._PsuccessCounter + this._PfailCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 4 bets and 6 checks give 4 / (4 + 6) = 0.4m.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)(this._PsuccessCounter + this._PfailCounter);
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same sum used as Value's divisor, boxed as an int.
                return this._PsuccessCounter + this._PfailCounter;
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
            // The new instance starts with both counters at zero.
            return new StatTurnBetInPosition();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetInPosition()
        {
        }
    }
}
