/*
 * Measures how often a player who bet the flop and checked the turn goes on to bet the river. Only
 * hands whose river action began with a bet or a check are counted. ProcessPlayerHand classifies
 * each hand by the first character of its flop, turn and river action strings and updates two
 * plain integer counters. Value turns these counters into a ratio, and the other properties supply
 * fixed display and sorting settings.
 */
using System;
using System.Windows.Forms;

namespace SelvoLio.HM3
{
    public class StatBetRiverAfterFlopBetTurnCheck : StatBase
    {
        // Fields
        private int _BetRiverAfterFlopBetTurnCheck;
        /// <summary>
        /// _FlopBetTurnCheckAccessCount is the denominator: hands matching the flop and turn line
        /// that reached a river bet or check. The field above counts the river bets within those
        /// hands.
        /// </summary>
        private int _FlopBetTurnCheckAccessCount;

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only the first action on each street is tested, and later characters in each string
            // are ignored.
            if (!playerhand.FlopActionsString.StartsWith("B") || !playerhand.TurnActionsString.StartsWith("X"))
                return;
            
            if (!playerhand.RiverActionsString.StartsWith("B"))
            {
                // A river string starting with anything other than "B" or "X", including an empty
                // one, leaves both counters unchanged.
                if (!playerhand.RiverActionsString.StartsWith("X"))
                    return;
                
                // A river check counts as an opportunity without a success.
                this._FlopBetTurnCheckAccessCount++;
            }
            else
            {
                // A river bet increments both counters, which keeps the numerator within the
                // denominator.
                this._FlopBetTurnCheckAccessCount++;
                this._BetRiverAfterFlopBetTurnCheck++;
            }
        }

        // Properties
        public override string Header
        {
            get
            {
                return "% B/B/B";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Bet Flop, Bet Turn, and Check River";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Bet flop, bet turn and bet river";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.River;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "40";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Bet flop, check turn, bet river";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Player has seen the flop with a bet " + _FlopBetTurnCheckAccessCount + " times, and bet the river " + _BetRiverAfterFlopBetTurnCheck + " times";
            }
        }

        public override object Value
        {
            get
            {
                if (_FlopBetTurnCheckAccessCount > 0)
                {
                    // This is the ratio of river bets to opportunities, times decimal 1.0. For
                    // example, 4 bets out of 10 opportunities gives 0.4.
                    return (_BetRiverAfterFlopBetTurnCheck * new Decimal(10, 0, 0, false, 1)) / (decimal)_FlopBetTurnCheckAccessCount;
                }
                // With no opportunities it returns Decimal.MinValue instead of dividing.
                return Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._FlopBetTurnCheckAccessCount;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns a new instance with zeroed counters, not a copy of this one.
            return new StatBetRiverAfterFlopBetTurnCheck();
        }
    }
}
