/*
 * Measures how often a player who checked the flop and faced a flop continuation bet folds, only
 * in pots with neither a preflop three-bet nor a four-bet. Early returns screen the flop action,
 * then the pot type. Surviving hands feed a denominator and a fold counter, and Value divides the
 * two.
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
    public class StatCheckFoldVsFlopCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands where the player folded, called or raised the flop bet.
        /// </summary>
        private int _Den = 0;
        /// <summary>
        /// Counts qualifying hands where the player folded; this is a subset of _Den.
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
           
            // Drops four-bet pots: a four-bet faced or made, or a preflop string longer than two
            // characters. It also drops any hand with a non-empty FirstThreeBetPlayerName. Since
            // four-bets have already returned by the last term, that term acts as a plain
            // three-bettor check.
            if (playerhand.FacingPreflopFourBet 
                || playerhand.DidFourBet 
                || playerhand.PreflopActionsString.Length > 2
                || (playerhand.FirstThreeBetPlayerName != string.Empty 
                    && !playerhand.FacingPreflopFourBet 
                    && !playerhand.DidFourBet))
                return;
           

            // A hand with no fold, call or raise against the bet leaves both counters unchanged.
            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref _Den);

            if (!playerhand.FoldedToFlopContinuationBet)
                return;

            Interlocked.Increment(ref _Num);

        }
        #region data
        public override string Header
        {
            get { return "F vs 2BET+ in OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop_vs_Cbet_raised"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckFoldVsFlopCBetRaisedPotOOP"; }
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
            get { return "Fold vs Flop BET in OOP \nvs 2-bettor preflop (no 3-bet)"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckFoldVsFlopCBetRaisedPotOOP"; }
        }
        public override object Value
        {
            get
            {
                // With 6 folds out of 10 counted hands this yields 0.6; with zero counted hands it
                // returns decimal.MinValue.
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
        /// Returns a new instance with both counters at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetRaisedPotOOP();
        }
    }

}
