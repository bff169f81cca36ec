/*
 * Counts the Hero's three-bets from Middle position when the first raiser was in EP or MP and is
 * in the current player set. ProcessPlayerHand filters each hand, then adds one to denom per
 * opportunity. It adds one to num per opportunity whose preflop actions begin with "R". Value
 * turns the two counts into a fraction, and the text properties show them as raw counts.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatThreeBetHeroRaiseFromMP : StatBase
    {
        int denom = 0;
        int num = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The player key is name plus "_" plus site, so the lookup fails if either part
            // differs.
            if (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()))
                return;

            // The first raiser may be in EP or MP, the Hero must be in Middle position, and
            // CouldThreeBet must be true. If any test fails, the method returns before either
            // counter moves.
            if ((playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition &&
                playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition)
                || playerhand.Position != PositionType.MiddlePosition
                || !playerhand.CouldThreeBet)
                return;

            // The increment is atomic, so concurrent calls do not lose updates. num is incremented
            // only after this step, which keeps num at or below denom.
            System.Threading.Interlocked.Increment(ref denom);

            // Whether a three-bet happened is judged by the action string beginning with a
            // raise.
            if (playerhand.PreflopActionsString.StartsWith("R"))
            {
                System.Threading.Interlocked.Increment(ref num);
            }
        }

        public override string Header
        {
            get { return "3BetHroRMP"; }
        }

        public override string SearchTerms
        {
            get { return "3BetHROFMP_%"; }
        }

        public override string UserStatname
        {
            get { return "Hero 3 bet percentage raising from Middle position"; }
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
            get { return "Percentage times the Hero three-bet after an Early position player raised and was folded to Hero while on Middle position."; }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Yields num/denom as a decimal fraction; for example, 2 of 5 gives 0.4.
                // decimal.MinValue marks the case with no data.
                if (denom > 0)
                    return ((decimal)num * 1.0M) / denom;
                else
                    return decimal.MinValue;
            }
        }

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
            // Returns an empty stat of the same kind, not a copy of the counts.
            return new StatThreeBetHeroRaiseFromMP();
        }
    }
}
