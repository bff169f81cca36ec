/*
 * Computes a postflop aggression factor: bets and raises summed over flop, turn and river, divided
 * by calls summed over the same streets. It reports a plain decimal rather than a percentage
 * because the ratio can exceed 1.
 */
using System;
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatPostflopAggression : StatBase
	{
		private decimal flopBets;

		private decimal flopRaises;

		private decimal turnBets;

		private decimal turnRaises;

		private decimal riverBets;

		private decimal riverRaises;

		private decimal flopCalls;

		private decimal turnCalls;

		private decimal riverCalls;

		public override object Value
		{
			get
			{
				decimal aggressiveActions = this.flopBets + this.flopRaises + this.turnBets + this.turnRaises + this.riverBets + this.riverRaises;
				decimal calls = this.flopCalls + this.turnCalls + this.riverCalls;
				// For example, 2 bets, 1 raise and 2 calls give 3 / 2 = 1.5. Aggression with no
				// calls at all still gives 0, because SafeDivide returns 0 for a zero denominator.
				return this.SafeDivide(aggressiveActions, calls);
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Decimal;
			}
		}

		public override void ProcessPlayerHand(ILeakBusterHand phand)
		{
			this.flopCalls += PokerHandExtensions.FlopCallCount(phand);
			// A bet adds at most one per street per hand, while raises and calls add their full
			// counts.
			if (PokerHandExtensions.BetOnFlop(phand))
			{
				this.flopBets += 1m;
			}
			this.flopRaises += PokerHandExtensions.FlopRaiseCount(phand);
			this.turnCalls += PokerHandExtensions.TurnCallCount(phand);
			if (PokerHandExtensions.BetOnTurn(phand))
			{
				this.turnBets += 1m;
			}
			this.turnRaises += PokerHandExtensions.TurnRaiseCount(phand);
			this.riverCalls += PokerHandExtensions.RiverCallCount(phand);
			if (PokerHandExtensions.BetOnRiver(phand))
			{
				this.riverBets += 1m;
			}
			this.riverRaises += PokerHandExtensions.RiverRaiseCount(phand);
		}

	}
}
