/*
 * Measures how often the Hero three-bets from the Button against a first raiser who is in the
 * current player set and opened from EP, MP or CO. ProcessPlayerHand is called once per hand and
 * updates two counters on the instance. denom counts each qualifying opportunity. num counts the
 * opportunities where the preflop action string opens with a raise. Value, Denominator and
 * MouseOverText read those counters later, so they reflect only the hands this instance has
 * processed so far.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatThreeBetHeroRaiseFromBTN : StatBase
    {
        int denom = 0;
        int num = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands whose first raiser matches an entry "name_site" in the current player set
            // are counted; the site suffix keeps same-named players on different sites apart.
            if (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString())) return;


            // An opportunity needs all three conditions: the first raiser sat in EP, MP or CO, the
            // Hero is on the Button, and CouldThreeBet is true. If any one fails, the hand is
            // skipped and neither counter changes.
            if ((playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition &&
                playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition  &&
                playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff)
                || playerhand.Position != PositionType.Button 
                || !playerhand.CouldThreeBet)
                return;
            
            // Interlocked keeps the counts exact if hands are processed on several threads at
            // once.
            System.Threading.Interlocked.Increment(ref denom);

            // A three-bet is inferred when the preflop action string begins with a raise.
            if (playerhand.PreflopActionsString.StartsWith("R"))
            {
                System.Threading.Interlocked.Increment(ref num);
            }
        }

        public override string Header
        {
            get { return "3BetHroRBTN"; }
        }

        public override string SearchTerms
        {
            get { return "3BetHROFBTN_%"; }
        }

        public override string UserStatname
        {
            get { return "Hero 3 bet percentage raising from button"; }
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
            get { return "Percentage times the Hero three-bet after a player raised from EP, MP, or CO and was folded to Hero while on the Button."; }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // The result is a fraction, not a percent: 3 raises in 12 opportunities gives
                // 0.25. With no opportunities the result is decimal.MinValue rather than a
                // division by zero.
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
            // Returns a new instance with both counters at zero; the counts are not carried over.
            return new StatThreeBetHeroRaiseFromBTN();
        }
    }
}
