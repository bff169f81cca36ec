using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Call rate on the river when facing a raise. The fold stat shares this denominator, so the
	/// two can be compared directly.
	/// </summary>
	public class StatRivervsRaiseCall : StatBase
	{
		private int _countFacingRaise = 0;
		private int _countCallRaise = 0;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// River vs Raise Call %
			if (playerhand.RiverFacingRaise)
			{
				// Every river spot facing a raise counts, with no stack-size exclusion.
				Interlocked.Increment(ref _countFacingRaise);

				// A call is counted only inside the facing-raise branch, which keeps it at or
				// below the total.
				if (playerhand.RiverFacingRaiseCall)
				{
					Interlocked.Increment(ref _countCallRaise);
				}
			}
		}        
        
		public override string Header
		{
			get
			{ 
				return LanguageMap.translateString(324866);/*  Rvr vs Raise Call */
			}
		}

        public override string SearchTerms
        {
            get
            {
                return LanguageMap.translateString(324910);/* `!rovRC~`!roR~`!roC */
            }
        }
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(325058);/* River vs Raise Call % */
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
				return LanguageMap.translateString(325094);/* 160.7 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(325104);/* % of times we Call Raise when on River this Hand */
			}
		}
		public override string MouseOverText
		{
			get
			{
				// The tooltip states the raw totals behind the percentage.
				return LanguageMap.translateString(325228)/* Total times facing a Raise Hand = */ + _countFacingRaise.ToString() + LanguageMap.translateString(325276)/* ; times called = */ + _countCallRaise.ToString();
			}
		}

		public override object Value
		{
            get 
            {
                if (_countFacingRaise > 0)
                {
                    // Example: 5 calls in 20 spots gives 0.25. With no raises faced the result is
                    // decimal.MinValue, not a division by zero.
                    return ((decimal)_countCallRaise / (decimal)_countFacingRaise);
                }
                else
                {
                    return decimal.MinValue;
                }
            }
		}

		public override object Denominator
		{
			get
			{
				// The sample count lets the caller weigh or hide small samples.
				return _countFacingRaise;
			}
		}


		public override StatAggregators Aggregator
		{
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			get { return StatDataTypes.Percentage; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override object Clone()
		{
			// Returns a new instance with zero counters.
			return new StatRivervsRaiseCall();
		}
	}
}
