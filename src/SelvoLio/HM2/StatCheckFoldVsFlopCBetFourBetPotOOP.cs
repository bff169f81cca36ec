/*
 * Measures how often a player who checked the flop and faced a flop continuation bet folds to it,
 * for hands that pass a four-bet filter on the preflop action. ProcessPlayerHand screens the flop
 * action and the pot type through early returns. Surviving hands update a denominator and a fold
 * count, and Value divides the two.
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
    public class StatCheckFoldVsFlopCBetFourBetPotOOP : StatBase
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
            // Continues only if a four-bet was faced or made, or the preflop action string is
            // longer than two characters. For example, "RC" without a four-bet returns here.
            if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2)
                return;
           

            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref _Den);

            // Unlike the call classes, the numerator here tracks folds, so calls and raises stop
            // after the denominator.
            if (!playerhand.FoldedToFlopContinuationBet)
                return;
 
            Interlocked.Increment(ref _Num);
        }
        #region data
        public override string Header
        {
            get { return "F vs FBet in 4x Pot OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop_vs_Cbet_4betpot_ip"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckFoldVsFlopCBetFourBetPotOOP"; }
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
            get { return "Flold vs Flop BET OOP \nvs preflop 4-bettor in a 4-BET pot"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckFoldVsFlopCBetFourBetPotOOP"; }
        }
        public override object Value
        {
            get
            {
                // With 1 fold out of 4 counted hands this yields 0.25; with no counted hands it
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
        /// Returns a new instance with zeroed counters; existing counts are not copied.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetFourBetPotOOP();
        }
    }

}
