/*
 * Counts how often a player in either blind three-bets a steal opened from the button or the
 * cutoff, among hands where that three-bet was possible. ProcessPlayerHand rejects every other
 * hand. Accepted hands increment m_Attempts, and the three-bets among them increment
 * m_Opportunities. Value divides these counts, and Denominator and MouseOverText expose them. The
 * other properties return constant labels, a sort key and the category. Clone gives a new instance
 * whose counts start at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealInBlindsFromBTNCO : StatBase
	{
		private int m_Opportunities;

		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand passes only if the player is in the small or big blind, faced a steal, could
			// three-bet, and the first raiser sat on the button or the cutoff. Each position pair
			// is grouped in parentheses, so missing either pair rejects the hand.
			if ((playerhand.Position != PositionType.BigBlind && playerhand.Position != PositionType.SmallBlind) || !playerhand.FacingSteal || !playerhand.CouldThreeBet || (playerhand.FirstRaiserPositionType != (short)PositionType.Button && playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff))
			{
				return;
			}
			// Incremented atomically for every accepted hand, so small-blind and big-blind spots
			// are pooled into one denominator.
			Interlocked.Increment(ref m_Attempts);
			if (playerhand.DidThreeBet)
			{
				Interlocked.Increment(ref m_Opportunities);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise Steal Blinds";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise StealSB+BB vs BTN+CO";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsSteal;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Steals 15";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "How often does blinds raise when steal from CO/BTN?";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise: " + m_Opportunities + ", Faced Steal: " + m_Attempts;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With zero accepted hands, decimal.MinValue stands in for the ratio instead of a
				// division by zero.
				if (m_Attempts <= 0)
				{
					return decimal.MinValue;
				}
				// For example, 6 three-bets over 30 accepted hands gives 0.2.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The returned instance starts with empty counters; nothing gathered here is copied.
			return new StatRaiseStealInBlindsFromBTNCO();
		}
	}
}
