/*
 * Measures how often a middle-position player who faced a squeeze after calling goes on to fold.
 * Each hand passes through ProcessPlayerHand, which applies a three-part filter and classifies the
 * action by the prefix of PreFlopActionsString. The two Interlocked counters behind that method
 * feed Value, Denominator and the hover text. The remaining properties are fixed metadata from
 * StringTable.
 */
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPFoldToSqueezeAsCaller : StatBase
	{
		private int m_AttemptedFoldCOToSqueeze;

		private int m_SuccessfulFoldCOToSqueeze;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand is skipped if it did not face a squeeze as caller, if it was not in middle
			// position, or if the player was all-in preflop with exactly that one action string.
			// Any of the three ends processing.
			if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == StringTable.Get(4494)) || playerhand.Position != PositionType.MiddlePosition)
			{
				return;
			}
			// Attempts are counted first, so every success below is matched by an earlier attempt.
			Interlocked.Increment(ref this.m_AttemptedFoldCOToSqueeze);
			// Success is decided by the start of the action string, not by a fold flag, so only
			// the first recorded actions matter here.
			if (!playerhand.PreFlopActionsString.StartsWith(StringTable.Get(113834)))
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulFoldCOToSqueeze);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(265618);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(265678);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(265762);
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
				return StringTable.Get(265822);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(262538) + this.m_AttemptedFoldCOToSqueeze.ToString() + StringTable.Get(265976) + this.m_SuccessfulFoldCOToSqueeze.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Ratio of successes to attempts: 1 of 4 gives 0.25, since the multiplier is
				// decimal 1.0. No attempts returns decimal.MinValue rather than throwing.
				return (this.m_AttemptedFoldCOToSqueeze > 0) ? ((decimal)this.m_SuccessfulFoldCOToSqueeze * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedFoldCOToSqueeze) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedFoldCOToSqueeze;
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
			// A clone carries no counts; it starts from zero.
			return new StatMPFoldToSqueezeAsCaller();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPFoldToSqueezeAsCaller()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
