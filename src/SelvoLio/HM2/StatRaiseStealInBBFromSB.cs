/*
 * Measures how often the big blind three-bets against a steal opened from the small blind, among
 * hands where a three-bet was possible. ProcessPlayerHand accepts only those hands. Every accepted
 * hand increments m_Attempts, and the three-bets among them increment m_Opportunities. Value turns
 * the two counts into a ratio, Denominator exposes the accepted-hand count, and MouseOverText
 * prints both. Everything else returns fixed text or enum values. Clone produces a zeroed
 * instance.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealInBBFromSB : StatBase
	{
		private int m_Opportunities;

		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The SmallBlind enum value is cast to short to compare with FirstRaiserPositionType.
			// All four conditions must hold for the hand to count.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind || !playerhand.CouldThreeBet)
			{
				return;
			}
			// The atomic increment keeps concurrent processing from dropping a count. This line
			// runs for every accepted hand, raise or not.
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
				return "Raise Steal BB SB";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise StealBB vs SB";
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
				return "Steals 14";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "How often does BB raise when steal from SB?";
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
				// When no hands have been accepted, decimal.MinValue is returned as the no-data
				// value, so there is no division by zero.
				if (m_Attempts <= 0)
				{
					return decimal.MinValue;
				}
				// For example, 1 three-bet over 4 accepted hands gives 0.25.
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
			// A new object is returned with fresh zero counters, not a copy of this one's tallies.
			return new StatRaiseStealInBBFromSB();
		}
	}
}
