/*
 * Counts how often a player in middle position folds when facing a preflop three-bet, and reports
 * that as a percentage-type stat that is averaged when combined. ProcessPlayerHand runs once per
 * hand and updates two counters. Value, Denominator and MouseOverText read those counters back.
 * The other properties return fixed StringTable text or enum metadata.
 */
using SelvoLio;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMPFold3Bet : StatBase
	{
		/// <summary>
		/// Hands that passed the guard in ProcessPlayerHand; it is the stat's denominator.
		/// </summary>
		private int m_AttemptedFoldSBPreFlop3Bet;

		private int m_SuccessfulFoldSBPreFlop3Bet;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Both tests must pass, or neither counter moves.
			if (playerhand.Position != PositionType.MiddlePosition || !playerhand.FacingPreFlopThreeBet)
			{
				return;
			}
			// Interlocked stops lost updates when hands are processed in parallel into the same
			// instance. The attempt is counted before the fold test, so successes never outnumber
			// attempts.
			Interlocked.Increment(ref this.m_AttemptedFoldSBPreFlop3Bet);
			if (!playerhand.FoldedToPreFlopThreeBet)
			{
				return;
			}
			Interlocked.Increment(ref this.m_SuccessfulFoldSBPreFlop3Bet);
		}
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264442);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264492);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264658);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsThreeBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264692);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(264706);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTable.Get(262074) + this.m_AttemptedFoldSBPreFlop3Bet.ToString() + StringTable.Get(264808) + this.m_SuccessfulFoldSBPreFlop3Bet.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// new decimal(10,0,0,false,1) is 10 at scale 1, which is 1.0, so this is a plain
				// ratio: 3 folds in 12 attempts gives 0.25. With zero attempts it returns
				// decimal.MinValue instead of dividing by zero.
				return (this.m_AttemptedFoldSBPreFlop3Bet > 0) ? ((decimal)this.m_SuccessfulFoldSBPreFlop3Bet * new decimal(10, 0, 0, false, 1) / (decimal)this.m_AttemptedFoldSBPreFlop3Bet) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AttemptedFoldSBPreFlop3Bet;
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
			// The new instance starts at zero; counts are not copied.
			return new StatMPFold3Bet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatMPFold3Bet()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
