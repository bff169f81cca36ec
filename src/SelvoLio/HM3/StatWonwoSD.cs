using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Adds up a player's net result over every hand that ended without a showdown, for example
	/// after folding or after everyone else folded, and reports it as a currency total. Each hand's
	/// amount is added through a CompareExchange retry loop on a double, so concurrent calls do not
	/// lose updates.
	/// </summary>
	public class StatWonwoSD : StatBase
	{
		private double nonShowdownWinnings;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Skipping showdown hands keeps this total from overlapping with the showdown total,
			// so the two together cover every processed hand.
			if (playerhand.SawShowdown)
			{
				return;
			}
			double before;
			double after;
			do
			{
				before = nonShowdownWinnings;
				// Negative amounts from folded hands lower the total, so it can drop below zero.
				after = before + (double)playerhand.NetAmountWon;
			}
			while (before != Interlocked.CompareExchange(ref nonShowdownWinnings, after, before));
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
				return "" + nonShowdownWinnings.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// Value is the raw sum with no denominator, so the Sum aggregator adds these
				// totals together rather than averaging them.
				return nonShowdownWinnings;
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
			return new StatWonwoSD();
		}
	}
}
