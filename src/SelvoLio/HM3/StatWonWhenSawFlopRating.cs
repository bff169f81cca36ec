/*
 * Compares how often a player wins hands that reached the flop with an equal share among the
 * players who saw it. Each flop seen adds 1 divided by the number of players on the flop to
 * flopShare, and each of those hands that was won adds 1 to handsWon. Value is their ratio, so a
 * result above 1 means winning more than an equal share. Both sums are doubles updated through
 * CompareExchange retry loops, because Interlocked has no Add for double.
 */
using System;
using HoldemHand;
using System.Collections.Concurrent;
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWonWhenSawFlopRating : StatBase
	{
		/// <summary>
		/// This is the sum of 1/n over every flop seen, where n is the number of players who saw
		/// that flop.
		/// </summary>
		private double flopShare;

		private double handsWon;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.SawFlop)
			{
				return;
			}
			double shareBefore;
			double shareAfter;
			do
			{
				shareBefore = flopShare;
				shareAfter = shareBefore + 1.0 / (double)playerhand.NumberOfPlayersSawFlop;
			}
			while (shareBefore != Interlocked.CompareExchange(ref flopShare, shareAfter, shareBefore));
			// Wins are counted only for hands that saw the flop, because hands without a flop have
			// already returned.
			if (!playerhand.WonHand)
			{
				return;
			}
			double wonBefore;
			double wonAfter;
			do
			{
				wonBefore = handsWon;
				wonAfter = wonBefore + 1.0;
			}
			while (wonBefore != Interlocked.CompareExchange(ref handsWon, wonAfter, wonBefore));
		}

		public override string Header
		{
			get
			{
				return "";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Flop;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "";
			}
		}

		public override object Value
		{
			get
			{
				// For example, a heads-up flop adds 0.5 and a three-way flop adds about 0.333, for
				// a total of 0.833; one win over those hands gives about 1.2. With no flops it
				// returns double.MinValue.
				return flopShare > 0.0 ? handsWon / flopShare : double.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return flopShare;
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
				return StatDataTypes.Decimal;
			}
		}

		public override object Clone()
		{
			return new StatWonWhenSawFlopRating();
		}
	}
}
