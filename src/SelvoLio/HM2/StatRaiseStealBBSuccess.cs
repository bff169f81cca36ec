/*
 * Measures what share of the big blind's three-bets against a steal ended before the flop with a
 * one-character preflop action string. ProcessPlayerHand counts each big-blind three-bet against a
 * steal in m_Attempts. Those that meet the extra test are also counted in m_Opportunities. Value
 * returns the ratio of the two, or decimal.MinValue before any hand qualifies. Clone returns a new
 * instance with zero counts.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealBBSuccess : StatBase
	{
		private int m_Opportunities;

		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Unlike the raise stats, this base set requires that the three-bet was actually made,
			// not just that it was possible.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || !playerhand.DidThreeBet)
			{
				return;
			}
			// The counter is incremented atomically so that concurrent calls keep every count.
			Interlocked.Increment(ref m_Attempts);
			// Both tests must pass. A hand that reached the flop, or whose preflop action string
			// has any other length, counts only toward m_Attempts.
			if (!playerhand.SawFlop && playerhand.PreflopActionsString.Length == 1)
			{
				Interlocked.Increment(ref m_Opportunities);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "BB Steal Success";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "When Stealing BB, how often do they succeed (no callers)?";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// When nothing has qualified, decimal.MinValue marks the absence of data and
				// avoids a division by zero.
				if (m_Attempts <= 0)
				{
					return decimal.MinValue;
				}
				// For example, 4 successes out of 10 qualifying hands gives 0.4.
				return (decimal)m_Opportunities * 1.0m / (decimal)m_Attempts;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_Attempts;
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.Steal;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise Steal BB";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The clone starts empty, so the counts gathered here are not carried into it.
			return new StatRaiseStealBBSuccess();
		}
	}
}
