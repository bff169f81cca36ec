/*
 * Tracks the timestamp of the latest hand seen and reports it as a DateTime. The latest value is
 * held as ticks in a single Int64, and a compare-and-swap loop updates it so that it only ever
 * moves forward. Until a hand is processed, Value returns DateTime.MinValue.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Collections.Generic;
	using System.Threading;

    public class StatSessionEndTime : StatBase
	{
		/// <summary>
		/// Starts at DateTime.MinValue ticks, so the first hand with any later timestamp replaces
		/// it.
		/// </summary>
		private Int64 _endticks = DateTime.MinValue.Ticks;

		public override List<String> StatIncludeOnlyInReports
		{
			get
			{
				return new List<String>() {
                    @"SessionBreakdown",
                    @"SessionBreakdownGameType",
                    @"SessionBreakdownStake",
                    @"StatSQL"
                };
			}
		}

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A quick exit for hands that are not later than the stored value. The loop below
			// repeats the comparison because another thread may change the value in the meantime.
			if (playerhand.HandTimestamp.Ticks <= this._endticks)
			{
				return;
			}

			Int64 initialvalue;
			Int64 desiredvalue;
			// The loop takes a snapshot and computes the maximum of the snapshot and this hand.
			// The swap only succeeds if nothing else has changed the value since the snapshot. For
			// example, if the stored value is 100 and this hand is 150, but another thread stores
			// 200 first, the swap fails. The retry then reads 200, keeps 200, and succeeds.
			do
			{
				initialvalue = this._endticks;
				desiredvalue = playerhand.HandTimestamp.Ticks > initialvalue ? playerhand.HandTimestamp.Ticks : initialvalue;
			} while (initialvalue != Interlocked.CompareExchange(ref this._endticks, desiredvalue, initialvalue));
		}

        public override String Header
		{
			get
			{
				return "Last Session End Date";
			}
		}

        public override String SearchTerms
		{
			get
			{
				return @"%Last Session End Date%Last Session%Date%Host Date%Simulated Date%";
			}
		}

        public override String UserStatname
		{
			get
			{
				return "Last Session End Date";
			}
		}

        public override StatCategories Category
		{
			get
			{
				return StatCategories.General;
			}
		}

		public override String NumericalSortKey1
		{
			get
			{
				return "42";
			}
		}

        public override String HeaderMouseOverText
		{
			get
			{
				return "The date of the last hand played.";
			}
		}

		public override String MouseOverText
		{
			get
			{
				return String.Empty;
			}
		}

		public override Object Value
		{
			get
			{
                // Converts the stored ticks back into a DateTime when the value is read.
                return new DateTime(this._endticks);
			}
		}

		public override Object Denominator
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
                return StatAggregators.None;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.DateTime;
			}
		}

        public override Object Clone()
		{
			return new StatSessionEndTime();
		}
	}
}
