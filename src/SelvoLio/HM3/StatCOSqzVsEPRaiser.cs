
namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player squeezed preflop on the Cutoff when they could squeeze
	/// and the first raiser was in Early Position
	/// </summary>
	public class StatCOSqzVsEPRaiser : StatBase
	{

		/// <summary>
		/// Interlocked updates let one instance accumulate hands from several threads without
		/// losing increments.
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
				|| playerhand.FirstRaiserPositionType != PositionType.EarlyPosition
				|| !playerhand.CouldSqueeze)
			{
				// All three checks must pass: Cutoff seat, first raiser in EarlyPosition, and
				// CouldSqueeze; otherwise the hand is not an opportunity.
				return;
			}

			// Denominator
			System.Threading.Interlocked.Increment(ref _denominatorVal);
			// DidSqueeze decides the hit; a squeeze is only counted after the opportunity was
			// counted, so hits never exceed opportunities.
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
				return "ND0129";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Squeeze% CutOff Vs EP Raiser";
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
				// decimal.MinValue marks "no opportunities yet". Example: 1 squeeze over 10
				// opportunities gives 0.1.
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
		public StatCOSqzVsEPRaiser() : base()
		{

		}

		public override object Clone()
		{
			// Returns an empty stat of the same kind; counts are not copied.
			return new StatCOSqzVsEPRaiser();
		}
	}
}
