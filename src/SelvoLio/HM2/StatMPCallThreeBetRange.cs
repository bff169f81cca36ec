/*
 * Estimates how much a middle-position player calls three-bets by multiplying their open-raise
 * frequency by their call-versus-three-bet frequency. Each hand is filtered first. It can then add
 * to the open-raise counters, the facing-three-bet counters, or both. Denominator returns all four
 * raw counters as a tuple rather than a single count.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatMPCallThreeBetRange : SelvoLio.HM2.StatBase
	{
		/// <summary>
		/// Unopened or limped-to spots where the player could open-raise.
		/// </summary>
		private int _potentialOpenRaiseHands;
		/// <summary>
		/// Of those spots, the hands where DidPFR is true.
		/// </summary>
		private int _actualOpenRaiseHands;
		/// <summary>
		/// Three-bet spots in which the player folded, called or re-raised.
		/// </summary>
		private int _potentialFacings3BetHands;
		/// <summary>
		/// Of those spots, the hands in which the player called.
		/// </summary>
		private int _actualFacings3BetHands;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands that are unplayable, not in middle position, or where stack sizes rule out a
			// raise or a three-bet are skipped for all four counters.
			if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.MiddlePosition || playerhand.NoPFRPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
			{
				return;
			}
			//count open raises
			if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
				playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
				playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
			{
				System.Threading.Interlocked.Increment(ref _potentialOpenRaiseHands);
				if (playerhand.DidPFR)
				{
					System.Threading.Interlocked.Increment(ref _actualOpenRaiseHands);
				}
			}
			//count facing 3-bets
			if (!playerhand.FacingPreflopThreeBet)
			{
				return;
			}
			// A faced three-bet counts as a chance only when one of the three responses was
			// recorded; a hand with none of them adds nothing.
			if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
			{
				System.Threading.Interlocked.Increment(ref _potentialFacings3BetHands);
			}
			if (!playerhand.CalledPreflopThreeBet)
			{
				return;
			}
			// Calling is one of the three responses checked above, so every counted call was also
			// counted as a chance, which keeps this fraction at or below 1.
			System.Threading.Interlocked.Increment(ref _actualFacings3BetHands);
		}

		public override string Header
		{
			get { return "MP call 3b range"; }
		}

		public override string SearchTerms
		{
			get { return "key:ATSPercentage = inrange (decimaldivide(playerstats.HandsActuallyFaced, playerstats.Hands)*100, 10.01, 15)"; }
		}

		public override string UserStatname
		{
			get { return "% MP call 3-Bet"; }
		}

		public override StatCategories Category
		{
			get { return StatCategories.vsThreeBet; }
		}

		public override string NumericalSortKey1
		{
			get { return "PQ"; }
		}

		public override string HeaderMouseOverText
		{
			get { return "Defensive Strategy"; }
		}

		public override string MouseOverText
		{
			get { return "Number of times Calls vs 3B: " + _actualFacings3BetHands.ToString() + " Potential Facings 3B: " + _potentialFacings3BetHands.ToString() + " Actual PFRs: " + _actualOpenRaiseHands.ToString() + " Potential PFRs: " + _potentialOpenRaiseHands.ToString(); }
		}

		/// <summary>
		/// Product of the two fractions: calling 4 of 10 three-bets and opening 20 of 100 spots
		/// gives 0.4 × 0.2 = 0.08. If either denominator is zero, the result is 0.
		/// </summary>
		public override object Value => (_potentialFacings3BetHands > 0 && _potentialOpenRaiseHands > 0) ? (((decimal)_actualFacings3BetHands * 1.0M) / _potentialFacings3BetHands) * (((decimal)_actualOpenRaiseHands * 1.0M) / _potentialOpenRaiseHands) : new decimal(0);

		public override object Denominator
		{
			// Tuple order is calls, open raises, three-bet chances, then open-raise chances;
			// multiplying by 1.0M only converts each count to decimal.
			get { return new Tuple<decimal, decimal, decimal, decimal>((decimal)_actualFacings3BetHands * 1.0M, (decimal)_actualOpenRaiseHands * 1.0M, (decimal)_potentialFacings3BetHands * 1.0M, (decimal)_potentialOpenRaiseHands * 1.0M); }
		}

		public override StatAggregators Aggregator
		{
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			get { return StatDataTypes.Percentage; }
		}

		public override object Clone()
		{
			return new StatMPCallThreeBetRange();
		}
	}
}
