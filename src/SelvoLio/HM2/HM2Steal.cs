/*
 * Computes two button steal rates from per-hand data: how often the player raises preflop when the
 * pot is still unopened on the button, and how often such a raise wins before the flop. Each class
 * keeps a pair of counters that ProcessPlayerHand raises once per qualifying hand, and Value,
 * Denominator and MouseOverText read them afterwards. Clone returns a new instance with both
 * counters at zero rather than a copy of the counts.
 */
using SelvoLio.HM3;

namespace SelvoLio.HM2
{
    public class StatBTNSteal : StatBase 
    {
        /// <summary>
        /// Hands where the player raised preflop from an unopened button; it is only raised in the
        /// same branch as de, so it never exceeds de.
        /// </summary>
        int nu = 0;
        /// <summary>
        /// Button hands the player faced unopened: the opportunity count and the divisor of Value.
        /// </summary>
        int de = 0;

        public override string Header { get { return Strings.BTNSteal; } }
        public override string SearchTerms { get { return Strings.Steal; } }
        public override string UserStatname { get { return Strings.BTNSteal; } }

        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.PositionOrder; } }

     
        public override string HeaderMouseOverText { get { return Strings.BTNStealHover; } }

        /// <summary>
        /// Shows the opportunity count first, then the raise count, joined by Strings.And.
        /// </summary>
        public override string MouseOverText { get { return Strings.MouseOverBTNSteal + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                // Gives a ratio from 0 to 1, e.g. 3 raises from 12 unopened button hands gives
                // 0.25; with no opportunities it returns decimal.MinValue instead of dividing by
                // zero.
                return de > 0 ? (decimal)nu * 1.0m / (decimal)de : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return de;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatBTNSteal();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
            {
                // Interlocked makes each increment atomic, so hands processed on several threads
                // at once are all counted.
                System.Threading.Interlocked.Increment(ref de);
                if (playerhand.DidPFR)
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }
    }

    public class StatBTNStealWin : StatBase 
    {
        /// <summary>
        /// Steal attempts that won preflop without the player putting in any reraise.
        /// </summary>
        int nu = 0;
        /// <summary>
        /// Button steal attempts, meaning the player raised preflop into an unopened pot on the
        /// button.
        /// </summary>
        int de = 0;

        public override string Header { get { return Strings.BTNStealWon; } }
        public override string SearchTerms { get { return Strings.Steal; } }
        public override string UserStatname { get { return Strings.BTNStealWon; } }

        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.PositionOrder; } }

       
        public override string HeaderMouseOverText { get { return Strings.BTNStealWonHover; } }

        public override string MouseOverText { get { return Strings.MouseOverBTNStealWon + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                return de > 0 ? (decimal)nu * 1.0m / (decimal)de : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return de;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatBTNStealWin();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (playerhand.DidPFR && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && playerhand.Position == PositionType.Button)
            {
                System.Threading.Interlocked.Increment(ref de);
                // A steal counts as won only if the hand ended before the flop with a positive net
                // result and the player made no three, four or five bet; e.g. 10 attempts with 4
                // such wins give a Value of 0.4.
                if (!playerhand.SawFlop && playerhand.NetAmountWon > 0 && !playerhand.DidThreeBet && !playerhand.DidFourBet && !playerhand.DidFiveBet)
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }
    }

}
