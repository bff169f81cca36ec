/*
 * Measures how often a button open-raise into an unopened pot wins chips before the flop.
 * ProcessPlayerHand counts each button hand where the player raised first in. It counts that hand
 * as won only if the player did not see the flop, ended with a positive net amount and made no
 * three-, four- or five-bet. Value gives won over total as a fraction, and Denominator gives the
 * total.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTNStealWin : StatBase
    {
        /// <summary>
        /// Button raises into an unopened pot, used as the divisor.
        /// </summary>
        private int _StealsTotalHandCount;
        /// <summary>
        /// The subset of those raises that won preflop without any re-raise by the player.
        /// </summary>
        private int _StealsWonHandCount;

        public override string Header
        {
            get { return "BTN Steal Win"; }
        }

        public override string SearchTerms
        {
            get { return "Steal"; }
        }

        public override System.String UserStatname
        {
            get { return "BTN Steal Win %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override string NumericalSortKey1
        {
            get { return "50000000000000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "BTN Steal Win%"; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    " your first in hands " + _StealsTotalHandCount.ToString() +
                    " and your pfrs and wins: " + _StealsWonHandCount.ToString();
            }
        }

        public override object Value //'decimal
        {
            get
            {
                // Multiplying by 1.0 keeps the result a fraction: 8 wins from 10 steals gives 0.8.
                // Zero steals skips the division.
                if (_StealsTotalHandCount > 0)
                    return (decimal) _StealsWonHandCount *  new decimal(10, 0, 0, false, 1) / ((decimal) _StealsTotalHandCount);
                return decimal.MinValue;
            }
        }

        public override object Denominator //'int
        {
            get { return _StealsTotalHandCount; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. A raise from another seat, or into an already opened
            // pot, is not counted at all.
            if (playerhand.DidPfr && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened &&
                playerhand.Position == PositionType.Button)
            {
                Interlocked.Increment(ref _StealsTotalHandCount);

                // Because of the three-, four- and five-bet exclusions, a pot won only after the
                // player re-raised is not counted as a win, even when NetAmountWon is positive.
                if (!playerhand.SawFlop && playerhand.NetAmountWon > 0 && !playerhand.DidThreeBet && !playerhand.DidFourBet && !playerhand.DidFiveBet)
                {
                    Interlocked.Increment(ref _StealsWonHandCount);
                }
            }
        }

	public override object Clone()
	{
		// Returns a new, zeroed instance.
		return new StatBTNStealWin();
	}

    public StatBTNStealWin()
    {
    }
   
    }
}
