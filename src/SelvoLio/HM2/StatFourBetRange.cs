/*
 * Gives a four-bet frequency scaled by how often the player raises, using only playable hands
 * outside the big blind. ProcessPlayerHand first tallies unraised pots and raises in them, then
 * four-bet chances and four-bets when facing a three-bet. Value multiplies the two ratios.
 * Counters are updated with Interlocked so concurrent threads can feed one instance, and
 * Denominator exposes the raw counts behind both ratios.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFourBetRange : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Big blind hands are left out of every counter, as the stat's name says.
			if (!playerhand.IsHandPlayable || playerhand.Position == PositionType.BigBlind)
			{
				return;
			}
			Interlocked.Increment(ref this.playableHands);
			if (playerhand.DidPFR)
			{
				Interlocked.Increment(ref this.pfrHands);
			}
			// Only hands that enter an unraised pot feed the scaling ratio, and each
			// unraisedPfrHands increment comes with an unraisedPotHands increment, so the first
			// never exceeds the second.
			if (playerhand.FacingUnraisedPotPreflop)
			{
				Interlocked.Increment(ref this.unraisedPotHands);
				if (playerhand.DidPFR)
				{
					Interlocked.Increment(ref this.unraisedPfrHands);
				}
			}
			// An opportunity needs both a three-bet faced and CouldFourBet. Returning here skips
			// only the four-bet counters, because the others were already updated above.
			if (!playerhand.FacingPreflopThreeBet || !playerhand.CouldFourBet)
			{
				return;
			}
			Interlocked.Increment(ref this.fourBetOpportunities);
			if (playerhand.DidFourBet)
			{
				Interlocked.Increment(ref this.fourBets);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4BR%";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4b iON sr";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "4-Bet % (PFR-adjusted, not BB)";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.FourBetPlus;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "60.2";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Percentage of 4B opportunities taken as adjusted for PFR, excluding opps from BB";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads as four-bets over opportunities, then raises over unraised pots, e.g.
				// "3/20 x 15/60".
				return "" + this.fourBets.ToString() + "/" + this.fourBetOpportunities.ToString() + " x " + this.unraisedPfrHands.ToString() + "/" + this.unraisedPotHands.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Both denominators must be nonzero, otherwise the getter returns
				// decimal.MinValue. Example: 3/20 = 0.15 times 15/60 = 0.25 gives 0.0375.
				return (this.fourBetOpportunities > 0 && this.unraisedPotHands > 0) ? ((decimal)this.fourBets * 1.0m / (decimal)this.fourBetOpportunities * ((decimal)this.unraisedPfrHands * 1.0m / (decimal)this.unraisedPotHands)) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The order is both numerators, then their denominators in the same order:
				// four-bets, unraised raises, four-bet opportunities, unraised pots.
				return new Tuple<decimal, decimal, decimal, decimal>((decimal)this.fourBets * 1.0m, (decimal)this.unraisedPfrHands * 1.0m, (decimal)this.fourBetOpportunities * 1.0m, (decimal)this.unraisedPotHands * 1.0m);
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
			// Returns a fresh instance with all six counters at zero.
			return new StatFourBetRange();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFourBetRange()
		{
		}

		private int pfrHands;

		private int fourBetOpportunities;

		private int unraisedPfrHands;

		private int unraisedPotHands;

		private int playableHands;

		private int fourBets;
	}
}
