/*
 * Works out the share of Small Blind opportunities in which the Hero three-bet against a first
 * raiser from the current player set. Each hand passes through ProcessPlayerHand, which rejects
 * hands outside this spot. For accepted hands it adds to denom, and also to num when the preflop
 * action string starts with a raise. The two counters persist across calls on one instance and
 * feed Value, Denominator and MouseOverText.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Stats when Hero has a chance to three bet from SB
    /// 
    /// </summary>
    public class StatThreeBetHeroRaiseFromSB : StatBase
    {
        int denom = 0;
        int num = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The first raiser must be in the current player set under the key "name_site".
            if (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString())) return;

            // This is the widest raiser filter of these stats: a first raise from EP, MP, CO or
            // Button qualifies. The Hero must also be on the Small Blind, and CouldThreeBet must
            // be set.
            if ((playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition &&
                playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition &&
                playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff &&
                playerhand.FirstRaiserPositionType != (short)PositionType.Button)
                || playerhand.Position != PositionType.SmallBlind
                || !playerhand.CouldThreeBet)
                return;

            // Each accepted hand is one opportunity; hands rejected above count toward neither
            // total.
            System.Threading.Interlocked.Increment(ref denom);

            // The hero is taken to have three-bet when the preflop action string starts with a
            // raise.
            if (playerhand.PreflopActionsString.StartsWith("R"))
            {
                System.Threading.Interlocked.Increment(ref num);
            }
        }

        public override string Header
        {
            get { return "3BetHroRSB"; }
        }

        public override string SearchTerms
        {
            get { return "3BetHROFSB_%"; }
        }

        public override string UserStatname
        {
            get { return "Hero 3 bet percentage raising from Small Blind"; }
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
            get { return "Percentage times the Hero three-bet after a player raised from any position and was folded to Hero while on the Small Blind."; }
        }

        public override string MouseOverText
        {
            get { return "Opportunities: " + denom.ToString() + ", DidThreeBet: " + num.ToString(); }
        }

        public override object Value
        {
            get
            {
                // With 5 opportunities and 2 raises this returns 0.4M. When denom is 0 it returns
                // decimal.MinValue instead of dividing by zero.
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
            // Returns a new instance whose counters start at zero.
            return new StatThreeBetHeroRaiseFromSB();
        }

    }
}
