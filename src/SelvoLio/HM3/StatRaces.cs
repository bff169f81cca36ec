using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Sorts each all-in hand into one of fifteen buckets by street (preflop, flop, turn) and the
	/// player's equity when all in.
	/// </summary>
	public class StatRaces : StatBase
	{
		/// <summary>
		/// Index into myCategories; -1 means the hand fits no bucket and maps to entry 0.
		/// </summary>
		private int myCategoryIndex;
		private string[] myCategories;

		/// <summary>
		/// Should this stat only be included in designated reports?
		/// </summary>
		public override List<string> StatIncludeOnlyInReports
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new List<string> {
						tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277196),
						tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277232)
					};
			}
		}

		/// <summary>
		/// Take values from HM3PlayerHand to calculate the StatBase. This is called for every roll-up of ever session of every poker room in the set.
		/// </summary>
		/// <param name="playerhand">HM3PlayerHand's to be processed. Check the HM3PlayerHand page on the Wiki for all values available to this function. This is usually one HM3PlayerHand record, but can sometimes be more.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Reset first so a hand that matches no street keeps none of the previous hand's
			// bucket.
			myCategoryIndex = -1;

			// The stored equity is scaled by ten, so 655 becomes 65.5 percent.
			double equity = (double)playerhand.EquityPctWhenAllIn / 10.0;
			// -1000 marks a hand with no equity recorded, which stays at index -1.
			if (playerhand.StreetWentAllIn == StreetType.Preflop &&
			    playerhand.EquityPctWhenAllIn != -1000) // is preflop
			{
				// Bands are 80 and up, 55 to under 80, 45 to under 55, 20 to under 45, and under
				// 20; each street uses the same bands.
				if (equity >= 80) // pocket aces vs random hand
					myCategoryIndex = 1;
				else if (equity < 80 && equity >= 55) // "race"
					myCategoryIndex = 2;
				else if (equity < 55 && equity >= 45) // full coinflip
					myCategoryIndex = 3;
				else if (equity < 45 && equity >= 20) // under a race
					myCategoryIndex = 4;
				else if (equity < 20) // massive dog
					myCategoryIndex = 5;
			}

			// Flop buckets are the preflop ones shifted by five, indexes 6 to 10.
			if (playerhand.StreetWentAllIn == StreetType.Flop &&
			    playerhand.EquityPctWhenAllIn != -1000) // is on flop
			{
				if (equity >= 80) // pocket aces vs random hand
					myCategoryIndex = 6;
				else if (equity < 80 && equity >= 55) // "race"
					myCategoryIndex = 7;
				else if (equity < 55 && equity >= 45) // full coinflip
					myCategoryIndex = 8;
				else if (equity < 45 && equity >= 20) // under a race
					myCategoryIndex = 9;
				else if (equity < 20) // massive dog
					myCategoryIndex = 10;
			}

			// Turn buckets are shifted by ten, indexes 11 to 15; river all-ins match no street and
			// stay at -1.
			if (playerhand.StreetWentAllIn == StreetType.Turn &&
			    playerhand.EquityPctWhenAllIn != -1000) // is on turn
			{
				if (equity >= 80) // pocket aces vs random hand
					myCategoryIndex = 11;
				else if (equity < 80 && equity >= 55) // "race"
					myCategoryIndex = 12;
				else if (equity < 55 && equity >= 45) // full coinflip
					myCategoryIndex = 13;
				else if (equity < 45 && equity >= 20) // under a race
					myCategoryIndex = 14;
				else if (equity < 20) // massive dog
					myCategoryIndex = 15;
			}
		}

		/// <summary>
		/// The column header for the stat.
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277256);
			}
		}

		/// <summary>
		/// Search Terms so user can search the table for this stat.
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277270);
			}
		}

		/// <summary>
		/// Usually the same as Header, but you can have them differ.
		/// </summary>
		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277470);
			}
		}

		/// <summary>
		/// Which of the tables in the Hold'em Manager 3 GUI should this stat be available? Multiple Categories by ORing them together.
		/// </summary>
		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.General;
			}
		}

		/// <summary>
		/// If non-zero length string, then the stat is available in reports with the specified Numerical Sort Key. This stat will be inserted alphabetically within the specified Numerical Sort Key, and can be shown on grid reports, chart reports, trend reports and Hand and Session overviews.
		/// </summary>
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
			}
		}

		/// <summary>
		/// Mouse over text that pops up when hovering the mouse over this stat. If an empty string, then no mouse over text will appear.
		/// </summary>
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277510);
			}
		}

		/// <summary>
		/// Mouse over text that pops up when hovering the mouse over a cell within this stat in a report. If an empty string, then no mouse over text with pop up.
		/// </summary>
		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// The value to display within this stat on the report or table. If it returns null, then no value will be displayed. This can contain a string format specifier and/or string formatting by overriding this function on the derived class if not using DefaultStringFormat.
		/// </summary>
		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Entry 0 is the label for hands outside every bucket, so the array must keep
				// sixteen entries in this order.
				if (myCategoryIndex < 0)
					return myCategories[0];
				else
					return myCategories[myCategoryIndex];
			}
		}

		/// <summary>
		/// The denominator for more complex percentage type statistics.
		/// </summary>
		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Describes how the stat should be aggregated. StatAggregators.Bespoke refers to stats not aggregated by SQL directly, and should be used for all complex stats. If you choose StatAggregators.Bespoke, you need to either create a new list for aggregating these stat values, of Get the Data in the SQL and aggregate in the code. If have specified Bespoke, please refer to the Section on creating a bespoke Stat Aggregator on the Wiki for more details.
		/// </summary>
		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.None;
			}
		}

		/// <summary>
		/// Describes how the stat will be displayed within grids and available Sort Options.
		/// </summary>
		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Text;
			}
		}

		/// <summary>
		/// Override this and make a copy of the current object with a new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRaces();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaces()
		{
			myCategoryIndex = -1;
			// Sixteen labels: entry 0 for no bucket, then five equity bands each for preflop, flop
			// and turn.
			myCategories = new string[] {
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277710),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277734),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277774),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277818),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277862),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277906),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277948),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277980),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278016),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278052),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278088),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278122),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278154),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278190),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278226),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278262)
				};
		}
	}
}
