/*
 * Measures how often a cutoff player three-bets against an opening raise made by the user from
 * early or middle position. The user is recognised through CurrentPlayer on PokerManager. Each
 * qualifying hand raises a chance counter, and a three-bet counter as well when the preflop
 * actions begin with a raise. The counters feed Value, Denominator and MouseOverText, and Clone
 * starts a new instance from zero.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts how often a cutoff player three-bet the user's opening raise from early or middle
    /// position.
    /// </summary>
    public class StatThreeBetHeroRaiseFromCO : StatBase
    {
        #region Fields

        /// <summary>
        /// Counts cutoff hands facing the user's early or middle position open with CouldThreeBet
        /// set. It is the denominator of Value.
        /// </summary>
        private int threeBettableHandsCount;
        private int threeBettedHandsCount;

        #endregion

        #region Method

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The user is matched by name and site joined with "_"; only openers seated before
            // the cutoff qualify.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) 
                && (playerhand.FirstRaiserPositionType == PositionType.EarlyPosition
                    || playerhand.FirstRaiserPositionType == PositionType.MiddlePosition)
                && playerhand.Position == PositionType.Cutoff
                && playerhand.CouldThreeBet)
            {
                // Counted first, so the three-bet counter can never exceed this one.
                Interlocked.Increment(ref threeBettableHandsCount);

                // A preflop action string starting with "R" counts as a three-bet.
                if (playerhand.PreFlopActionsString.StartsWith("R"))
                {
                    // Uses the action string rather than DidThreeBet, so a hand counts here only
                    // when its preflop actions begin with "R".
                    Interlocked.Increment(ref threeBettedHandsCount);
                }

            }
        }

        #endregion

        #region Properties

        public override string Header
        {
            get { return Language.Strings.StatThreeBetVsHeroHeader; }
        }

        public override string SearchTerms
        {
            get { return Language.Strings.StatThreeBetVsHeroSearchTerms; }
        }

        public override string UserStatname
        {
            get { return Language.Strings.StatThreeBetVsHeroUserStatname; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsHero; }
        }

        public override string NumericalSortKey1
        {
            get { return Language.Strings.StatVsHeroSortKey; }
        }

        public override string HeaderMouseOverText
        {
            get { return Language.Strings.StatThreeBetVsHeroHeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            // Text pieces and counts are concatenated in order: chances, then three-bets.
            get { return Language.Strings.StatVsHeroMouseOverText1 + threeBettableHandsCount.ToString() + Language.Strings.StatVsHeroMouseOverText2 + threeBettedHandsCount.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Example: 1 three-bet over 4 chances gives 0.25M because 1.0M forces decimal
                // division. Zero chances returns decimal.MinValue rather than dividing.
                return threeBettableHandsCount > 0 ? (threeBettedHandsCount * 1.0M) / threeBettableHandsCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return threeBettableHandsCount;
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

        #endregion

        #region Virtual methods

        public override object Clone()
        {
            // New instance with zero counts, so accumulated tallies stay with the original.
            return new StatThreeBetHeroRaiseFromCO();
        }

        #endregion
    }
}
