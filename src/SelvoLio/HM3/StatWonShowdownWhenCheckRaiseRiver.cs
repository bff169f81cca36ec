/*
 * Tracks hands that reached showdown after a river check-raise, and how many of them ended with a
 * positive net result, giving a win percentage averaged over those showdowns. The counters are
 * raised with Interlocked increments, so concurrent calls each count once.
 */
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWonShowdownWhenCheckRaiseRiver : StatBase
	{
		private int showdownCount;

		private int showdownsWon;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand must meet both conditions, showdown and river check-raise, or it touches
			// neither counter.
			if (!playerhand.SawShowdown || !playerhand.CheckRaiseRiver)
			{
				return;
			}
			Interlocked.Increment(ref showdownCount);
			// A showdown with zero or negative net counts toward the total but not as a win.
			if (!(playerhand.NetAmountWon > 0m))
			{
				return;
			}
			Interlocked.Increment(ref showdownsWon);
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
				return StatCategories.Showdown;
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
				return "" + showdownCount.ToString() + "" + showdownsWon.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// For example, 2 wins out of 5 qualifying showdowns gives 0.4; with none it
				// returns decimal.MinValue.
				return showdownCount > 0 ? (decimal)showdownsWon * 1.0m / (decimal)showdownCount : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return showdownCount;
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

		public override object Clone()
		{
			return new StatWonShowdownWhenCheckRaiseRiver();
		}
	}
}
