/*
 * Measures how often a player who checked the flop and faced a flop continuation bet folds, only
 * in three-bet pots. A three-bet pot here means one with a recorded first three-bettor and no
 * four-bet. Early returns screen the flop action, then the pot type. Surviving hands feed a
 * denominator and a fold counter, and Value divides the two.
 */
using SelvoLio.HM3;
#region

using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;
using System.Threading;

#endregion

namespace SelvoLio.HM2
{
    public class StatCheckFoldVsFlopCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands where the player folded, called or raised the flop bet.
        /// </summary>
        private int _Den = 0;
        /// <summary>
        /// Counts qualifying hands where the player folded; this never exceeds _Den.
        /// </summary>
        private int _Num = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingFlopContinuationBet)
                return;
            if (!playerhand.CheckFlop)
                return;
            // A flop action string with fewer than two characters is skipped.
            if (playerhand.FlopActionsString.Length <= 1)
                return;
            // Keeps only hands that have a non-empty FirstThreeBetPlayerName, no four-bet faced or
            // made, and a preflop action string of at most two characters. For example, a
            // three-bet hand whose preflop string is "RRC" is dropped here.
            if (playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet
                || playerhand.PreflopActionsString.Length > 2
                || playerhand.FirstThreeBetPlayerName == string.Empty
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet)
                return;

            // Interlocked makes each increment atomic when hands are processed concurrently.
            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref _Den);

            if (!playerhand.FoldedToFlopContinuationBet)
                return;

            Interlocked.Increment(ref _Num);

        }
        #region data
        public override string Header
        {
            get { return "F vs CBet in 3-BET pot OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop_vs_Cbet_threebetpot_oop"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckFoldVsFlopCBetThreeBetPotOOP"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "01GGG"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Fold vs Flop BET \nvs preflop 3-bettor in 3-BET pot"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckFoldVsFlopCBetThreeBetPotOOP"; }
        }

        public override object Value
        {
            get
            {
                // With 3 folds out of 6 counted hands this yields 0.5; with an empty denominator
                // it returns decimal.MinValue.
                return _Den > 0
                    ? (decimal)_Num
                        * 1.0m
                        / (decimal)_Den
                    : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get { return _Den; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        #endregion
        /// <summary>
        /// Returns a new instance with zeroed counters rather than a copy of this one.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetThreeBetPotOOP();
        }
    }

}
