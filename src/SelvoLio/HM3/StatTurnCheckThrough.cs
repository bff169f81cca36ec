/*
 * Measures how often a player in position on the turn checked rather than bet, as a percentage.
 * ProcessPlayerHand counts bets in Counter and checks in TotThru, and Value takes TotThru over
 * their sum.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatTurnCheckThrough : StatBase
    {
        int Counter = 0;
        int TotThru = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands out of position are skipped. A bet is tested before a check, so each hand is
            // counted at most once, and a hand that neither bet nor checked adds nothing.
            if (playerhand.InPositionOnTurn)
            {
                if (playerhand.BetTurn)
                    System.Threading.Interlocked.Increment(ref Counter);
                else if (playerhand.CheckTurn)
                    System.Threading.Interlocked.Increment(ref TotThru);
            }
        }

        public override string Header => "Check\nThrough\nTurn";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.CheckThroughTurn";
        public override string UserStatname => "HMChkThruTurn";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0200";
        public override string HeaderMouseOverText => Resources.StatTurnCheckThroughSpecialHeaderMouseOver;

        public override string MouseOverText => "Check-throughs = " + Counter.ToString() + "\nChances to Check-Through = " + TotThru.ToString();
        /// <summary>
        /// For example, 6 bets and 4 checks give 4 / 10 = 0.4. With neither, Decimal.MinValue is
        /// returned.
        /// </summary>
        public override object Value => (Counter + TotThru) > 0 ? (Decimal)(TotThru) * 1.0M / (Counter + TotThru) : Decimal.MinValue;
        public override object Denominator => Counter + TotThru;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnCheckThrough(); }
    }
}
