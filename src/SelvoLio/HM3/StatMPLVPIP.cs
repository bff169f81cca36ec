/*
 * Counts how often a middle-position player facing limpers voluntarily puts money in preflop,
 * reported as an averaged percentage. ProcessPlayerHand counts each hand that passes the position
 * and limp-situation filter, then counts it again as a success if DidVpip is set. Value divides
 * the two counters, Denominator exposes the attempt total, and MouseOverText shows both. The
 * remaining properties return fixed StringTable text and enum metadata.
 */
using SelvoLio;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPLVPIP : StatBase
	{
		private int m_AttemptedLVPIP;

		private int m_SuccessfulLVPIP;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Unlike the limp-raise stat, hands are not excluded for stack sizes. Only position
			// and facing one limper or two or more limpers decide eligibility.
			if (playerhand.Position != PositionType.MiddlePosition || (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
			{
				return;
			}
			// Counted ahead of the DidVpip check, so successes stay at or below attempts.
			// Interlocked guards against lost increments under concurrency.
			Interlocked.Increment(ref this.m_AttemptedLVPIP);
			if (!playerhand.DidVpip)
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulLVPIP);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266818);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(192612);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266852);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsLimpers;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(97014);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266896);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266662) + this.m_AttemptedLVPIP.ToString() + StringTable.Get(267008) + this.m_SuccessfulLVPIP.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Successes divided by attempts, times decimal 1.0: 7 VPIP hands in 10 gives 0.7.
				// When nothing qualified, it returns decimal.MinValue.
				return (this.m_AttemptedLVPIP > 0) ? ((decimal)this.m_SuccessfulLVPIP * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedLVPIP) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedLVPIP;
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
			// Returns a new zero-count instance, not a copy of the totals.
			return new StatMPLVPIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPLVPIP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
