/*
 * Splits a player's river responses to a check-raise into fold, call and raise counters and
 * reports the fold share of all three. Unlike the neighbouring stats, Value is computed as a
 * double.
 */
namespace SelvoLio.HM3
{
	public class StatRiverFoldToCheckRaise : StatBase
	{
		private int _value;

		private int _call;

		private int _raise;

		public override string Header
		{
			get
			{
				return "River Fold to Check Raise";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "CFR5,CFR7,CCR5,CCR7,CRCR5,CRCR7,CRR5,CRR7,R3,FR3,CR3";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Fold To Check Raise - River";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "0.84";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Fold to Check Raise - River";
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
				// With 2 folds, 5 calls and 1 raise the result is 2 / 8 = 0.25; with none it
				// returns double.MinValue.
				return (_value + _raise + _call > 0) ? ((double)_value / (double)(_value + _raise + _call)) : double.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _value + _raise + _call;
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

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The flags are tried in the order fold, call, raise, and only the first true one
			// counts. Each hand therefore adds to at most one counter, and hands with none of the
			// flags are ignored.
			if (playerhand.RiverFoldVsCheckRaise)
			{
				global::System.Threading.Interlocked.Increment(ref _value);
			}
			else if (playerhand.RiverCallVsCheckRaise)
			{
				global::System.Threading.Interlocked.Increment(ref _call);
			}
			else if (playerhand.RiverRaiseVsCheckRaise)
			{
				global::System.Threading.Interlocked.Increment(ref _raise);
			}
		}

		public override object Clone()
		{
			return new StatRiverFoldToCheckRaise();
		}
	}
}
