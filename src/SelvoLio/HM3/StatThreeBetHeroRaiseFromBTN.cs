/*
 * Measures how often a player on the button three-bets when the opening raise came from the user,
 * identified through CurrentPlayer on PokerManager. A qualifying hand adds a chance, and a
 * three-bet is added as well when the first preflop action is a raise. Value, Denominator and
 * MouseOverText report from these two counters. A chance requires CouldThreeBet, while the
 * three-bet is read from the preflop action string rather than from DidThreeBet. Clone yields an
 * instance with zeroed counters.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts how often a button player three-bet the user's opening raise from early position,
    /// middle position or the cutoff.
    /// </summary>
    public class StatThreeBetHeroRaiseFromBTN : StatBase
    {
        #region Fields

        /// <summary>
        /// Counts hands where the button player faced the user's qualifying open and CouldThreeBet
        /// was set.
        /// </summary>
        private int threeBettableHandsCount;
        private int threeBettedHandsCount;

        #endregion

        #region Method

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The "_" key joins player name and site, matching how entries in CurrentPlayer are
            // built; only seats before the button are listed as opener positions.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) 
                && (playerhand.FirstRaiserPositionType == PositionType.EarlyPosition
                    || playerhand.FirstRaiserPositionType == PositionType.MiddlePosition
                    || playerhand.FirstRaiserPositionType == PositionType.Cutoff)
                && playerhand.Position == PositionType.Button
                && playerhand.CouldThreeBet)
            {
                // Incremented before the three-bet test, so every counted three-bet is also a
                // counted chance and Value stays at or below 1.
                Interlocked.Increment(ref threeBettableHandsCount);

                // A leading "R" in the preflop actions counts a three-bet.
                if (playerhand.PreFlopActionsString.StartsWith("R"))
                {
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
            // Puts the chance count first and the three-bet count second, each after its own
            // localized text piece.
            get { return Language.Strings.StatVsHeroMouseOverText1 + threeBettableHandsCount.ToString() + Language.Strings.StatVsHeroMouseOverText2 + threeBettedHandsCount.ToString(); }
        }

        public override object Value
        {
            get
            {
                // With 5 leading raises over 20 chances this gives 0.25M. With zero chances,
                // decimal.MinValue is returned and no division happens.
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
            // Returns a fresh instance with both counts at zero, not a copy of this one's tallies.
            return new StatThreeBetHeroRaiseFromBTN();
        }

        #endregion
    }
}
