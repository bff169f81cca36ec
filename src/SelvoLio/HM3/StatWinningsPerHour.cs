/*
 * Adds up a player's net winnings over cash hands and reports them as an hourly rate, where the
 * hours run from the earliest to the latest hand time seen. ProcessPlayerHand widens the first and
 * last tick bounds and adds the hand's net amount, each through a compare-and-swap retry loop so
 * that concurrent calls do not lose updates. Value divides the total by the elapsed hours and
 * returns zero when there is no time span yet.
 */
using System;
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWinningsPerHour : StatBase
	{
		private long firstHandTicks;

		private long lastHandTicks;

		private double totalWon;

		public override StatCashTourneyFilter CashTourneyFilter
		{
			get
			{
				return StatCashTourneyFilter.CashOnly;
			}
		}

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			double oldTotal;
			double newTotal;
			// The loop retries until no other thread has changed firstHandTicks between the read
			// and the swap, and it recomputes the minimum each pass so an earlier time written by
			// another thread is kept.
			if (playerhand.HandDateTime.Ticks < firstHandTicks)
			{
				long oldStart;
				long newStart;
				do
				{
					oldStart = firstHandTicks;
					long ticks = playerhand.HandDateTime.Ticks;
					newStart = ((ticks < oldStart) ? ticks : oldStart);
				}
				while (oldStart != Interlocked.CompareExchange(ref firstHandTicks, newStart, oldStart));
			}
			// This mirrors the first-hand loop, keeping the largest tick count seen.
			if (playerhand.HandDateTime.Ticks > lastHandTicks)
			{
				long oldEnd;
				long newEnd;
				do
				{
					oldEnd = lastHandTicks;
					long ticks = playerhand.HandDateTime.Ticks;
					newEnd = ((ticks > oldEnd) ? ticks : oldEnd);
				}
				while (oldEnd != Interlocked.CompareExchange(ref lastHandTicks, newEnd, oldEnd));
			}
			// Interlocked has no Add for double, so the running sum is built with a
			// CompareExchange retry loop instead.
			do
			{
				oldTotal = totalWon;
				newTotal = oldTotal + (double)playerhand.NetAmountWon;
			}
			while (oldTotal != Interlocked.CompareExchange(ref totalWon, newTotal, oldTotal));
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
				return StatCategories.WinningsAndRake;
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
				// For example, 30 won between 10:00 and 11:30 gives 90 minutes, and 30 / (90 / 60)
				// = 20 per hour; a single hand leaves a zero span and yields 0.
				double minutes = TimeSpan.FromTicks(lastHandTicks - firstHandTicks).TotalMinutes;
				return minutes <= 0.0 ? 0m : (decimal)totalWon / ((decimal)minutes / 60m);
			}
		}

		public override object Denominator
		{
			get
			{
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.None;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Currency;
			}
		}

		public override bool RequiresTemporalOrder
		{
			get
			{
				return true;
			}
		}

		public override object Clone()
		{
			return new StatWinningsPerHour();
		}

		/// <summary>
		/// The bounds start at opposite extremes so the first processed hand replaces both of them.
		/// </summary>
		public StatWinningsPerHour()
		{
			DateTime maxValue = DateTime.MaxValue;
			firstHandTicks = maxValue.Ticks;
			maxValue = DateTime.MinValue;
			lastHandTicks = maxValue.Ticks;
		}
	}
}
