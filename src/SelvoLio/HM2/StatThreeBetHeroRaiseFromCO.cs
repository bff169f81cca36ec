/*
 * Tracks how often the Hero three-bets from the Cutoff after a player in the current player set
 * made the first raise from EP or MP. Each qualifying hand adds one to denom. It also adds one to
 * num when the preflop actions open with a raise. The display and value properties read these two
 * counters.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatThreeBetHeroRaiseFromCO : StatBase
    {
        int denom = 0;
        int num = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The tracked player must be the first raiser; the key is the name and site joined by
            // "_".
            if (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString())) return;

            // Only an EP or MP first raiser counts, with the Hero on the Cutoff and CouldThreeBet
            // set. Any other hand returns here and leaves both counters unchanged.
            if ((playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition &&
                playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition)
                || playerhand.Position != PositionType.Cutoff
                || !playerhand.CouldThreeBet)
                return;

            // The opportunity is counted before the raise test, so num can never exceed denom.
            System.Threading.Interlocked.Increment(ref denom);

            // Counted as a three-bet only when the preflop action string starts with a raise.
            if (playerhand.PreflopActionsString.StartsWith("R"))
            {
                System.Threading.Interlocked.Increment(ref num);
            }
        }

        public override string Header
        {
            get { return "3BetHroRCO"; }
        }

        public override string SearchTerms
        {
            get { return "3BetHROFCO_%"; }
        }

        public override string UserStatname
        {
            get { return "Hero 3 bet percentage raising from Cutoff"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsHero; }
        }

        public override string NumericalSortKey1
        {
            get { return "0060"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Percentage times the Hero three-bet after a player raised from EP or MP and was folded to Hero while on the Cutoff."; }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // For example, 1 three-bet over 4 opportunities yields 0.25M. Zero opportunities
                // yield decimal.MinValue, which keeps the no-data case apart from a real result of
                // 0.
                if (denom > 0)
                    return ((decimal)num * 1.0M) / denom;
                else
                    return decimal.MinValue;
            }
        }

        /// <summary>
        /// Returns the same opportunity count that MouseOverText shows.
        /// </summary>
        public override object Denominator
        {
            get { return denom; }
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
            // The new instance starts its counters at zero instead of copying this one's counts.
            return new StatThreeBetHeroRaiseFromCO();
        }

     }
}
