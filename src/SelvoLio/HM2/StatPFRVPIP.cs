/*
 * Relates preflop raises to voluntary pot entries. Each hand with DidPFR adds to one counter and
 * each hand with DidVPIP adds to the other, with no filtering by position or playability. Value
 * divides the first count by the second.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatPFRVPIP : StatBase
	{
		/// <summary>
		/// Despite its name, this holds the number of hands with DidPFR; MouseOverText labels it
		/// "PFR".
		/// </summary>
		private int hands;

		private int vpip;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The two flags are tested independently, so a hand can add to either counter, to both
			// or to neither.
			if (playerhand.DidPFR)
			{
				Interlocked.Increment(ref hands);
			}
			if (!playerhand.DidVPIP)
			{
				return;
			}
			Interlocked.Increment(ref vpip);
		}

		public override string Header
		{
			get
			{
				return "PFR/VPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "pfr vpip pfrvpi";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "PFRVPIP";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "BD";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Hands Preflop Raised vs. Hands you VPIP";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Shows number of hands you have Preflop Raised out of the total number of hands you have VPIP'd in. Higher value indicates more aggressive player pre-flop.\rPFR: " + hands + "\rVPIP: " + vpip;
			}
		}

		public override object Value
		{
			get
			{
				// With no VPIP hands it returns decimal.MinValue (all bits set, negative, scale 0)
				// rather than 0. Otherwise, for example, 6 raises over 20 VPIP hands gives 6 × 1.0
				// / 20 = 0.3.
				return (vpip <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)hands * new decimal(10, 0, 0, false, 1) / (decimal)vpip);
			}
		}

		public override object Denominator
		{
			get
			{
				// The VPIP count, matching the divisor in Value.
				return vpip;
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
			return new StatPFRVPIP();
		}
	}
}
