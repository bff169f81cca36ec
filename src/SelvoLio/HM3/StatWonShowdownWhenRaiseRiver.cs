/*
 * Tracks hands that reached showdown where the river action string begins with a raise, and how
 * many of those ended with a positive net result, giving a win percentage averaged over them. The
 * counters use Interlocked increments, so concurrent calls each count once.
 */
using System;
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWonShowdownWhenRaiseRiver : StatBase
	{
		private int showdownCount;

		private int showdownsWon;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Only the first character of the river actions is checked, so a raise later in the
			// river sequence does not qualify the hand.
			if (!playerhand.SawShowdown || !playerhand.RiverActionsString.StartsWith("R"))
			{
				return;
			}
			Interlocked.Increment(ref showdownCount);
			// Zero or negative net counts toward the total but not as a win.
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
				// For example, 3 wins in 4 qualifying showdowns gives 0.75; with none it returns
				// decimal.MinValue.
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
			return new StatWonShowdownWhenRaiseRiver();
		}
	}
}
