/*
 * Computes the same raise-scaled four-bet figure as StatFourBetRange, but only for playable hands
 * from the big blind. ProcessPlayerHand tallies unraised pots and raises in them, then four-bet
 * chances and four-bets when facing a three-bet, all with Interlocked. Value multiplies four-bets
 * per opportunity by raises per unraised pot, and Denominator exposes the four raw counts.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFourBetRangeBB : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// This is the reverse of the position test in StatFourBetRange: every position other
			// than the big blind returns before any counter moves.
			if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.BigBlind)
			{
				return;
			}
			Interlocked.Increment(ref this.playableHands);
			if (playerhand.DidPFR)
			{
				Interlocked.Increment(ref this.pfrHands);
			}
			// Raises in unraised pots supply the scaling ratio; each unraisedPfrHands increment is
			// paired with an unraisedPotHands increment.
			if (playerhand.FacingUnraisedPotPreflop)
			{
				Interlocked.Increment(ref this.unraisedPotHands);
				if (playerhand.DidPFR)
				{
					Interlocked.Increment(ref this.unraisedPfrHands);
				}
			}
			// Only hands that faced a three-bet and could four-bet reach the four-bet counters;
			// the earlier counts stand either way.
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
				return "4BRBB%";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Percentage of 4B opportunities taken as adjusted for PFR, only counting opps from BB";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Example: 2 four-bets in 10 opportunities and 4 raises in 16 unraised pots reads
				// "2/10 x 4/16".
				return "" + this.fourBets.ToString() + "/" + this.fourBetOpportunities.ToString() + " x " + this.unraisedPfrHands.ToString() + "/" + this.unraisedPotHands.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With those numbers, 0.2 times 0.25 gives 0.05. If either denominator is zero the
				// getter returns decimal.MinValue.
				return (this.fourBetOpportunities > 0 && this.unraisedPotHands > 0) ? ((decimal)this.fourBets * 1.0m / (decimal)this.fourBetOpportunities * ((decimal)this.unraisedPfrHands * 1.0m / (decimal)this.unraisedPotHands)) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The order is four-bets, unraised raises, four-bet opportunities, unraised pots:
				// both numerators, then their denominators in the same order.
				return new Tuple<decimal, decimal, decimal, decimal>((decimal)this.fourBets * 1.0m, (decimal)this.unraisedPfrHands * 1.0m, (decimal)this.fourBetOpportunities * 1.0m, (decimal)this.unraisedPotHands * 1.0m);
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
				return "4bbb iON iONstart sr";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a fresh instance with all six counters at zero.
			return new StatFourBetRangeBB();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFourBetRangeBB()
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
