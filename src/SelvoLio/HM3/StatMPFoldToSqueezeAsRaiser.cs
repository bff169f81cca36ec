/*
 * Measures how often a middle-position player who opened with a raise and then faced a squeeze
 * folds. It mirrors the caller variant, with a different facing flag and different StringTable
 * entries for the all-in exclusion and the success prefix. ProcessPlayerHand is the only writer of
 * the two counters. Value, Denominator and MouseOverText read them back, and Clone starts a new
 * zero-count instance.
 */
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPFoldToSqueezeAsRaiser : StatBase
	{
		private int m_AttemptedFoldCORaiseSqueezed;

		private int m_SuccessfulFoldCORaiseSqueezed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand is rejected if it did not face a squeeze as raiser, if it was not in middle
			// position, or if the player was all-in preflop and the action string equals that
			// exact entry. An all-in hand with any other action string still counts.
			if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == StringTable.Get(4500)) || playerhand.Position != PositionType.MiddlePosition)
			{
				return;
			}
			// Recorded before the outcome test, keeping successes at or below attempts.
			// Interlocked allows concurrent callers.
			Interlocked.Increment(ref this.m_AttemptedFoldCORaiseSqueezed);
			// The outcome comes from a prefix match on the action string, not from a dedicated
			// fold property.
			if (!playerhand.PreFlopActionsString.StartsWith(StringTable.Get(114282)))
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulFoldCORaiseSqueezed);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266048);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266108);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266192);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsSqueezer;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(110650);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(266252);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Hover text lists raw attempts and then raw successes, so the user can see the
				// sample size behind the ratio.
				return StringTable.Get(263022) + this.m_AttemptedFoldCORaiseSqueezed.ToString() + StringTable.Get(266406) + this.m_SuccessfulFoldCORaiseSqueezed.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 3 successes out of 6 gives 0.5, because multiplying by decimal 1.0 keeps it a
				// fraction. With no attempts, decimal.MinValue signals no data.
				return (this.m_AttemptedFoldCORaiseSqueezed > 0) ? ((decimal)this.m_SuccessfulFoldCORaiseSqueezed * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedFoldCORaiseSqueezed) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedFoldCORaiseSqueezed;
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
			return new StatMPFoldToSqueezeAsRaiser();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPFoldToSqueezeAsRaiser()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
