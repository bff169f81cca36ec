/*
 * Labels each hand with the day of the week it was played, as three letters of text.
 * ProcessPlayerHand takes the DayOfWeek of the hand's timestamp, turns the enum name into a string
 * and keeps its first three characters. Each call replaces the earlier value. Value returns the
 * label with no aggregation, and SortComparer selects the DayOfWeek comparer for ordering.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
	public class StatHandDayOfWeek : StatBase
	{
		/// <summary>
		/// Day abbreviation from the latest hand; empty before any hand is processed.
		/// </summary>
		private string dayOfWeek;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Enum ToString gives the member name whatever the culture, so Wednesday becomes Wed.
			// Every DayOfWeek name has at least six letters, so Substring(0, 3) cannot run past
			// the end. The day is taken from HandTimestamp as stored, with no time-zone conversion
			// here.
			dayOfWeek = playerhand.HandTimestamp.DayOfWeek.ToString().Substring(0, 3);
		}

		public override string Header
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245840);
			}
		}

		public override string SearchTerms
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245850);
			}
		}

		public override string UserStatname
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245840);
			}
		}

		public override StatCategories Category
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
			}
		}

		public override string HeaderMouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245840);
			}
		}

		public override string MouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the stored abbreviation, or an empty string before any hand.
				return dayOfWeek;
			}
		}

		public override object Denominator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No denominator, because the stat is a single label per hand.
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No aggregation, since labels from different hands are not combined.
				return StatAggregators.None;
			}
		}

		public override StatDataTypes DataType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Text;
			}
		}

		public override StatSortComparers SortComparer
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Picks the DayOfWeek comparer instead of plain text order of the abbreviations.
				return StatSortComparers.DayOfWeek;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// New instance with an empty label; no state is carried over.
			return new StatHandDayOfWeek();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatHandDayOfWeek()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// Empty string so Value never returns null before the first hand.
			dayOfWeek = "";
		}
	}
}
