/*
 * Counts how often a middle-position player who squeezed preflop then folds to a four-bet, as an
 * averaged percentage stat. ProcessPlayerHand filters each hand and bumps an attempt counter, then
 * a success counter. Value turns the pair into a ratio, Denominator exposes the attempt count, and
 * MouseOverText shows both raw totals. Clone makes a new empty instance rather than a copy of the
 * totals.
 */
using SelvoLio;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPFoldAfterSqzVs4Bet : StatBase
	{
		private int m_AttemptedFoldCOSqzVs4Bet;

		private int m_SuccessfulFoldCOSqzVs4Bet;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand qualifies only if the player could squeeze, did squeeze, and then called,
			// folded to or raised a four-bet. A squeeze that never met a four-bet response sets
			// none of the last three flags and is skipped.
			if (playerhand.Position != PositionType.MiddlePosition || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || (!playerhand.CalledPreFlopFourBet && !playerhand.FoldedToPreFlopFourBet && !playerhand.RaisedPreFlopFourBet))
			{
				return;
			}
			// Counted before the fold check, so the success count stays at or below this count.
			// Interlocked keeps concurrent updates from being lost.
			Interlocked.Increment(ref this.m_AttemptedFoldCOSqzVs4Bet);
			if (!playerhand.FoldedToPreFlopFourBet)
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulFoldCOSqzVs4Bet);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264868);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264930);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(265282);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.Squeeze;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(99382);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(265344);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The two counts are joined into the hover text in the order attempts, then
				// successes.
				return StringTable.Get(265480) + this.m_AttemptedFoldCOSqzVs4Bet.ToString() + StringTable.Get(265544) + this.m_SuccessfulFoldCOSqzVs4Bet.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Multiplying by 1.0 (10 at decimal scale 1) gives a ratio, not a value times 100.
				// For example, 2 folds out of 5 gives 0.4. Zero attempts yields decimal.MinValue
				// as a no-data marker.
				return (this.m_AttemptedFoldCOSqzVs4Bet > 0) ? ((decimal)this.m_SuccessfulFoldCOSqzVs4Bet * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedFoldCOSqzVs4Bet) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedFoldCOSqzVs4Bet;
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
			return new StatMPFoldAfterSqzVs4Bet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPFoldAfterSqzVs4Bet()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
