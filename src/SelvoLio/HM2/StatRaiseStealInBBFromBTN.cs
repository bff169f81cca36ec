/*
 * Tracks how often the big blind three-bets a steal opened from the button, counting only hands
 * where that three-bet was possible. ProcessPlayerHand filters each hand: qualifying hands
 * increment m_Attempts, and the three-bets among them increment m_Opportunities. Value,
 * Denominator and MouseOverText read those counts back, while the other properties return fixed
 * labels, a sort key and the category. Counts build up on the instance, and Clone starts a new
 * instance at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealInBBFromBTN : StatBase
	{
		private int m_Opportunities;

		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// FirstRaiserPositionType is a short, so the Button enum value is cast before the
			// comparison. A steal opened from any other seat is ignored.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || playerhand.FirstRaiserPositionType != (short)PositionType.Button || !playerhand.CouldThreeBet)
			{
				return;
			}
			// The atomic increment stops concurrent calls from dropping counts. The denominator is
			// counted before checking whether the raise happened.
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
				return "Raise Steal BB BTN";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise StealBB vs BTN";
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
				return "Steals 13";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "How often does BB raise when steal from BTN?";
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
				// When no hand has qualified, decimal.MinValue is returned as a no-data marker,
				// which also avoids dividing by zero.
				if (m_Attempts <= 0)
				{
					return decimal.MinValue;
				}
				// Yields a fraction between 0 and 1. For example, 2 three-bets over 8 qualifying
				// hands gives 0.25.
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
			// The new instance has both counters at zero; none of the counts gathered here are
			// copied.
			return new StatRaiseStealInBBFromBTN();
		}
	}
}
