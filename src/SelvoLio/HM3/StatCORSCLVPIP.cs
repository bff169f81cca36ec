
/*
 * Tracks how often a player put money in voluntarily when on the Cutoff facing a raiser plus
 * callers. Unlike the raise variant, it does not require that a three-bet was possible, so every
 * Cutoff hand in this situation counts as an opportunity. Each call to ProcessPlayerHand updates
 * two counters with atomic increments, and the read-only properties report them as a ratio and as
 * tooltip text.
 */
namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player voluntarily put money into the pot preflop on the Cutoff when facing a raiser plus callers
    /// </summary>
	public class StatCORSCLVPIP : StatBase
	{

		/// <summary>
		/// Opportunities seen, an upper bound on the numerator, which is incremented only after
		/// this one.
		/// </summary>
		int _denominatorVal = 0;
		int _numeratorVal = 0;

		/// <summary>
		/// Processes the hand and updates values of the numerator and denominators
		/// </summary>
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
            // Condition
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
                // Hands from other positions or other preflop situations are skipped without
                // counting.
                return;
            }

            // Denominator
            System.Threading.Interlocked.Increment(ref _denominatorVal);
            // DidVpip decides the hit; a hand that reaches this point has already been added to
            // the denominator.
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
				return "CORSCLVPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "ND1261 #3a";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "VPIP on Cutoff when 1Raiser on CutOff";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsSqueezer;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "1261 #3a";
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
                // Ratio of hits to opportunities, e.g. 5 of 20 gives 0.25; decimal.MinValue marks
                // a stat with no opportunities yet.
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
		public StatCORSCLVPIP() : base()
		{

		}

		public override object Clone()
		{
			// Returns a fresh stat with zeroed counters, not a copy of the current totals.
			return new StatCORSCLVPIP();
		}
	}
}
