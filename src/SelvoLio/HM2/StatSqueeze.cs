/*
 * Measures how often a player raised preflop when facing a raise with one or more callers. It
 * counts only hands where a 3-bet was possible given the stack sizes. Each qualifying hand is an
 * opportunity, and those in which the player raised preflop count as squeezes. Value is the
 * fraction of squeezes over opportunities.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Threading;

	public class StatSqueeze : StatBase
	{
		private int _numfacing2bet;
		private int _numsqueeze;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands with any other preflop situation, or where stack sizes rule out a 3-bet, are
			// left out of both counts.
			if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
				|| playerhand.No3BetPossibleDueToStackSizes)
			{
				return;
			}

			// This counter is the denominator. It only counts spots where a squeeze was actually
			// possible.
			Interlocked.Increment(ref this._numfacing2bet);

			if (!playerhand.DidPFR)
			{
				return;
			}

			// Counts as a squeeze because the player raised preflop in a qualifying spot.
			Interlocked.Increment(ref this._numsqueeze);
		}

		public override String Header
		{
			get
			{
				return @"Squeeze(%)";
			}
		}

		public override String SearchTerms
		{
			get
			{
				return @"Squeeze(%)%Squeeze";
			}
		}

		public override String UserStatname
		{
			get
			{
				return @"Squeeze";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Squeeze;
			}
		}

		public override String NumericalSortKey1
		{
			get
			{
				return "5";
			}
		}

		public override String HeaderMouseOverText
		{
			get
			{
				return "The percentage that you Squeezed after a Raise and One or More Callers";
			}
		}

		public override String MouseOverText
		{
			get
			{
				return @"# Hands Facing Raise (Raiser & 1+ Callers) " + this._numfacing2bet.ToString()
					+ @" Squeeze " + this._numsqueeze.ToString();
			}
		}

		public override Object Value
		{
			get
			{
				// For example, 2 squeezes out of 8 opportunities give 0.25. With no opportunities,
				// it returns decimal.MinValue instead of dividing by zero.
				return (this._numfacing2bet > 0) ? (decimal)this._numsqueeze * 1.0M / this._numfacing2bet : decimal.MinValue;
			}
		}

		public override Object Denominator
		{
			get
			{
				return this._numfacing2bet;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		/// <summary>
		/// Returns a new instance with zeroed counters; the counts gathered so far are not carried
		/// over.
		/// </summary>
		public override Object Clone()
		{
			return new StatSqueeze();
		}
	}
}
