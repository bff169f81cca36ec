/*
 * Adds up a player's net result over every hand that reached showdown, losing hands included, and
 * reports it as a currency total. Each hand's amount is added through a CompareExchange retry loop
 * on a double, so concurrent calls do not overwrite each other's additions.
 */
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWonatSD : StatBase
	{
		private double showdownWinnings;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands without a showdown are left to the separate non-showdown total.
			if (!playerhand.SawShowdown)
			{
				return;
			}
			double before;
			double after;
			do
			{
				before = showdownWinnings;
				// NetAmountWon is signed, so a lost showdown lowers the total.
				after = before + (double)playerhand.NetAmountWon;
			}
			while (before != Interlocked.CompareExchange(ref showdownWinnings, after, before));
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
				return "" + showdownWinnings.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// Value is the raw sum with no denominator, which matches the Sum aggregator
				// rather than an average.
				return showdownWinnings;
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
				return StatAggregators.Sum;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Currency;
			}
		}

		public override object Clone()
		{
			return new StatWonatSD();
		}
	}
}
