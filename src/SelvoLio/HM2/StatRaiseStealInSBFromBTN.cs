/*
 * Measures how often the small blind three-bets a steal opened from the button, over hands where
 * the three-bet was possible. ProcessPlayerHand filters each hand. Accepted hands increment
 * m_Attempts, and those with a three-bet also increment m_Opportunities. Value computes the ratio,
 * Denominator exposes the base count, and MouseOverText shows both numbers. The remaining
 * properties return constants; the category here is StatCategories.Steal. Clone returns a zeroed
 * instance.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealInSBFromBTN : StatBase
	{
		private int m_Opportunities;

		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The Button enum value is cast to short to match FirstRaiserPositionType. Every one
			// of the four conditions must be met, or the hand is ignored.
			if (playerhand.Position != PositionType.SmallBlind || !playerhand.FacingSteal || playerhand.FirstRaiserPositionType != (short)PositionType.Button || !playerhand.CouldThreeBet)
			{
				return;
			}
			// Atomic, so that concurrent calls keep every count. It runs before the three-bet test
			// so the base includes hands where the player did not raise.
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
				return "Raise Steal SB BTN";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "How often does SB raise when steal from BTN?";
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
				if (m_Attempts <= 0)
				{
					// Before any hand is accepted, decimal.MinValue is returned as the no-data
					// value, avoiding a division by zero.
					return decimal.MinValue;
				}
				// For example, 3 three-bets out of 15 accepted hands gives 0.2.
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
				return "Raise Steal SB vs BTN";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// A fresh instance is returned with zero counts; this instance's tallies are not
			// copied.
			return new StatRaiseStealInSBFromBTN();
		}
	}
}
