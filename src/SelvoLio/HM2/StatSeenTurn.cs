/*
 * Measures how often a player saw the turn, as a fraction of all hands processed.
 * ProcessPlayerHand counts every hand, and separately the hands whose SawTurn flag is set. Value
 * divides the second count by the first.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Threading;

	public class StatSeenTurn : StatBase
	{
		private int _numhands;
		private int _numhandsseenturn;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Every hand is counted here, before the SawTurn check, so that hands that end earlier
			// still lower the ratio.
			Interlocked.Increment(ref this._numhands);

			if (!playerhand.SawTurn)
			{
				return;
			}

			Interlocked.Increment(ref this._numhandsseenturn);
		}

		public override String Header
		{
			get
			{
				return @"Saw Turn(%)";
			}
		}

		public override String SearchTerms
		{
			get
			{
				return @"Saw Turn(%)%SawTurn";
			}
		}

		public override String UserStatname
		{
			get
			{
				return @"Saw Turn";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Turn;
			}
		}

		public override String NumericalSortKey1
		{
			get
			{
				return "10";
			}
		}

		public override String HeaderMouseOverText
		{
			get
			{
				return "Number of Hands where you Saw the Turn / Number of Hands";
			}
		}

		public override String MouseOverText
		{
			get
			{
				// Reads the two counters directly, so the numbers shown match the ones that Value
				// divides.
				return @"# Hands: " + this._numhands + " Saw Turn " + this._numhandsseenturn;
			}
		}

		public override Object Value
		{
			get
			{
				// Casting to decimal before dividing avoids integer division: 3 turns in 12 hands
				// gives 0.25. With no hands, it returns decimal.MinValue instead of dividing by
				// zero.
				return (this._numhands > 0) ? (decimal)this._numhandsseenturn * 1.0M / this._numhands : decimal.MinValue;
			}
		}

		public override Object Denominator
		{
			get
			{
				return this._numhands;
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
		/// Returns a new instance with zeroed counters; the counts gathered so far are not copied.
		/// </summary>
		public override Object Clone()
		{
			return new StatSeenTurn();
		}
	}
}
