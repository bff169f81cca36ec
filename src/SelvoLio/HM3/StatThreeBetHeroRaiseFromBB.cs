using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts how often a big-blind player three-bet when the user's own opening raise came from
    /// any seat from early position to the small blind.
    /// </summary>
    public class StatThreeBetHeroRaiseFromBB : StatBase
    {
        #region Fields

        private int threeBettableHandsCount;
        private int threeBettedHandsCount;

        #endregion

        #region Method

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The first raiser's name joined with "_" and the site must match an entry in
            // CurrentPlayer, so the same name on another site does not count.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) 
                && (playerhand.FirstRaiserPositionType == PositionType.EarlyPosition
                    || playerhand.FirstRaiserPositionType == PositionType.MiddlePosition
                    || playerhand.FirstRaiserPositionType == PositionType.Cutoff
                    || playerhand.FirstRaiserPositionType == PositionType.Button
                    || playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
                && playerhand.Position == PositionType.BigBlind
                && playerhand.CouldThreeBet)
            {
                // Interlocked keeps the count exact under concurrent processing.
                Interlocked.Increment(ref threeBettableHandsCount);

                // A preflop action string starting with "R" means the first preflop action was a
                // raise, a three-bet of the user's open.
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
            get { return Language.Strings.StatVsHeroMouseOverText1 + threeBettableHandsCount.ToString() + Language.Strings.StatVsHeroMouseOverText2 + threeBettedHandsCount.ToString(); }
        }

        public override object Value
        {
            get
            {
                // decimal.MinValue marks an empty sample; otherwise 6 folds over 10 chances gives
                // 0.6.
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
            // The clone starts from zero counts.
            return new StatThreeBetHeroRaiseFromBB();
        }

        #endregion
    }
}
