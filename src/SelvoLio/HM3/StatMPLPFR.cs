/*
 * Counts how often a middle-position player facing one or more limpers puts in a raise, as an
 * averaged percentage stat. ProcessPlayerHand screens each hand by position, stack size and the
 * limp situation, then checks the action-string prefix. Results accumulate in two Interlocked
 * counters. Value, Denominator and MouseOverText read them back, and Clone yields a new empty
 * instance.
 */
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPLPFR : StatBase
	{
		private int m_AttemptedLPFR;

		private int m_SuccessfulLPFR;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand is skipped if it is outside middle position, if stack sizes ruled out a
			// raise, or if the player faced something other than one limper or two or more
			// limpers. Unlimped pots are excluded.
			if (playerhand.Position != PositionType.MiddlePosition || playerhand.NoPfrPossibleDueToStackSizes || (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
			{
				return;
			}
			// The attempt is always counted before the prefix test, so successes never exceed
			// attempts.
			Interlocked.Increment(ref this.m_AttemptedLPFR);
			// A raise is detected only by the action string starting with this table entry.
			if (!playerhand.PreFlopActionsString.StartsWith(StringTable.Get(4500)))
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulLPFR);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266478);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(163748);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266510);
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
				return StringTable.Get(266552);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266662) + this.m_AttemptedLPFR.ToString() + StringTable.Get(266734) + this.m_SuccessfulLPFR.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Multiplying by decimal 1.0 gives a fraction: 5 raises in 20 limped spots gives
				// 0.25. Zero attempts returns decimal.MinValue instead of a division error.
				return (this.m_AttemptedLPFR > 0) ? ((decimal)this.m_SuccessfulLPFR * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedLPFR) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedLPFR;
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
			// The clone holds no counts from this instance.
			return new StatMPLPFR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPLPFR()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
