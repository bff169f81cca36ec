
namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player squeezed preflop on the Cutoff when they could squeeze
	/// and the first raiser was in Middle Position
	/// </summary>
	public class StatCOSqzVsMPRaiser : StatBase
	{

		/// <summary>
		/// Counters change only through Interlocked.Increment, so concurrent processing keeps them
		/// exact.
		/// </summary>
		int _denominatorVal = 0;
		int _numeratorVal = 0;

		/// <summary>
		/// Processes the hand and updates values of the numerator and denominators
		/// </summary>
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Condition
			if (playerhand.Position != PositionType.Cutoff
				|| playerhand.FirstRaiserPositionType != PositionType.MiddlePosition
				|| !playerhand.CouldSqueeze)
			{
				// Same as the EP version except the first raiser must be in MiddlePosition, so a
				// hand never counts toward both stats.
				return;
			}

			// Denominator
			System.Threading.Interlocked.Increment(ref _denominatorVal);
			// Only a DidSqueeze hand raises the numerator; an opportunity without a squeeze adds
			// to the denominator alone.
			if (!playerhand.DidSqueeze)
			{
				return;
			}

			// Numerator
			System.Threading.Interlocked.Increment(ref _numeratorVal);
		}

		public override string Header
		{
			get
			{
				return "COSqz%";
			}
		}

		public override string SearchTerms
		{
			get
			{
				// These strings are identical to the EP squeeze stat, so they alone cannot tell
				// the two stats apart.
				return "ND0129";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Squeeze% CutOff Vs MP Raiser";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Squeeze;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "0129";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Squeeze Percentage CO";
			}
		}

		public override string MouseOverText
		{
			get
			{
				string output = "Squeeze\t\r\n";
				output += "Nr Opportunities: " + _denominatorVal.ToString() + "\r\n";
				output += "Hits: " + _numeratorVal.ToString();

				return output;
			}
		}

		public override object Value
		{
			get
			{
				// With zero opportunities this is decimal.MinValue. Example: 3 squeezes over 15
				// opportunities gives 0.2.
				return _denominatorVal > 0 ? (decimal)_numeratorVal * 1.0m / (decimal)_denominatorVal : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _denominatorVal;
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
		/// Default constructor
		/// </summary>
		public StatCOSqzVsMPRaiser() : base()
		{

		}

		public override object Clone()
		{
			// The clone starts empty; accumulated counts stay with this instance.
			return new StatCOSqzVsMPRaiser();
		}
	}
}
