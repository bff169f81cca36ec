
/*
 * Tracks how often a player put money in voluntarily when on the Cutoff facing exactly one raiser.
 * No three-bet condition applies, so every Cutoff hand facing a single raiser counts as an
 * opportunity. ProcessPlayerHand updates the opportunity and hit counters with atomic increments,
 * and Value, Denominator and MouseOverText read them back for display.
 */
namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player voluntarily put money into the pot preflop on the Cutoff when facing a single raiser
    /// </summary>
	public class StatCORSRVPIP : StatBase
	{

		/// <summary>
		/// Opportunities counted; the numerator is incremented only after this, so it stays at or
		/// below it.
		/// </summary>
		int _denominatorVal = 0;
		int _numeratorVal = 0;

		/// <summary>
		/// Processes the hand and updates values of the numerator and denominators
		/// </summary>
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
            // Condition
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
            {
                // Hands outside the Cutoff or not facing a single raiser add to neither counter.
                return;
            }

            // Denominator
            System.Threading.Interlocked.Increment(ref _denominatorVal);
            // A hand that did not voluntarily put money in stays counted as an opportunity but not
            // as a hit.
            if (!playerhand.DidVpip)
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
				return "CORSRVPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "ND1261 #3b";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "VPIP on CutOff when 1 Raise facing";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsOneRaiser;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "1261 #3b";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Call or Raise the Blinds when facing a single raise and only the Cutoff folded.";
			}
		}

		public override string MouseOverText
		{
			get
			{
                string output = "Squeeze\t\r\n";
                output += "Nr Hands: " + _denominatorVal.ToString() + "\r\n";
                output += "Hits: " + _numeratorVal.ToString();

                return output;
            }
		}

		public override object Value
		{
			get
			{
                // Example: 6 hits over 24 hands gives 0.25; decimal.MinValue stands for no
                // opportunities yet.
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
		public StatCORSRVPIP() : base()
		{

		}

		public override object Clone()
		{
			// The clone starts empty with both counters at zero.
			return new StatCORSRVPIP();
		}
	}
}
