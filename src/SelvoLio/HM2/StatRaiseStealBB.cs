/*
 * Counts, over the hands passed to ProcessPlayerHand, how often a big blind who faced a steal and
 * could three-bet actually three-bet. Each qualifying hand increments m_Attempts, and the
 * three-bets among them also increment m_Opportunities. Value divides the second count by the
 * first. Both counters live on the instance and only grow; Clone returns a fresh instance with
 * both at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatRaiseStealBB : StatBase
	{
		/// <summary>
		/// Numerator of Value: the qualifying hands in which the big blind three-bet.
		/// </summary>
		private int m_Opportunities;

		/// <summary>
		/// Denominator of Value: every qualifying hand, whether or not the player raised.
		/// </summary>
		private int m_Attempts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// All three conditions must hold. A hand that fails any one of them leaves both
			// counters unchanged.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || !playerhand.CouldThreeBet)
			{
				return;
			}
			// Interlocked keeps concurrent calls on one instance from losing an increment. The
			// denominator is counted before the raise test so that it covers every qualifying
			// hand.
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
				return "BB v Steal";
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
				return "Steals 9";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "How often does BB raise when they face a steal?";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, this reads "Raise: 3, Faced Steal: 12".
				return "Raise: " + m_Opportunities + ", Faced Steal: " + m_Attempts;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no qualifying hands the ratio is undefined, so decimal.MinValue is returned
				// instead of dividing by zero.
				if (m_Attempts <= 0)
				{
					return decimal.MinValue;
				}
				// Returns a fraction rather than a percent: 3 raises out of 12 hands gives 0.25.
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
			return new StatRaiseStealBB();
		}
	}
}
