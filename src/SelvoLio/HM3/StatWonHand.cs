/*
 * Counts every processed hand and the hands with a positive net result, and reports the won share
 * as a percentage averaged over hands played. Both counters use Interlocked increments, so
 * concurrent ProcessPlayerHand calls each count once.
 */
using LeakBuster;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatWonHand : StatBase
	{
		private int handsWon;

		private int handsPlayed;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			Interlocked.Increment(ref handsPlayed);
			// A break-even or losing hand still counts as played but not as won.
			if (!(playerhand.NetAmountWon > 0m))
			{
				return;
			}
			Interlocked.Increment(ref handsWon);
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
				return "" + handsWon.ToString() + "" + handsPlayed.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// For example, 3 wins in 12 hands gives 0.25; with no hands it returns
				// decimal.MinValue instead of dividing by zero.
				return handsPlayed > 0 ? (decimal)handsWon * 1.0m / (decimal)handsPlayed : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return handsPlayed;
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
			return new StatWonHand();
		}
	}
}
