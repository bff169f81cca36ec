/*
 * Measures how often a player raises on the turn after checking a flop where a continuation bet
 * was possible and then facing a turn bet. ProcessPlayerHand is called once per hand and may
 * increment two counters. Value and Denominator read those counters back. The other properties
 * return fixed labels and settings.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace SelvoLio.HM3
{
    public class StatTurnRaiseAfterMissedFlopCBetIP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands. It is incremented before the raise check, so it is always at
        /// least _numerator.
        /// </summary>
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All five conditions must hold for the hand to count: a flop cbet was possible, the
            // player checked the flop, the flop action string is exactly one character long, a
            // turn bet was faced, and stack sizes allowed a first turn raise. If any one fails,
            // both counters stay unchanged.
            if (!playerhand.FlopContinuationBetPossible || !playerhand.CheckFlop || playerhand.FlopActionsString.Length != 1 || !playerhand.TurnFacingBet || playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                return;

            // Interlocked keeps increments from being lost when hands are processed on several
            // threads at once.
            System.Threading.Interlocked.Increment(ref _denominator);

            // Only the start of the turn action string is tested. The hand counts as a raise when
            // it begins with the bet/raise code, whatever follows.
            if (!playerhand.TurnActionsString.StartsWith(CommonRepositoryHM3.VB_ACTION_BET_RAISE))
                return;

            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header
        {
            get
            {
                return "TrnVsCBck";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNVSCBCK";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Raise vs CBet check";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0C";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn check raise percentage vs player checking turn after missed VBR flop cbet";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // Returns a decimal fraction between 0 and 1; for example, 3 raises in 12 hands
                // gives 0.25. With no qualifying hands it returns decimal.MinValue instead of
                // dividing by zero.
                return _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _denominator;
            }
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
            // Returns a new instance with both counters at zero, so accumulated counts are not
            // carried over.
            return new StatTurnRaiseAfterMissedFlopCBetIP();
        }
    }
}
