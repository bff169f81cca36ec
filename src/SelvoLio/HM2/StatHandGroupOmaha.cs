/*
 * Shows the Omaha hand group of a player's hand as text, offered only in certain reports.
 * ProcessPlayerHand copies playerhand.HandGroupOmaha into a field, replacing any earlier value,
 * and Value returns it. StatIncludeOnlyInReports gives two fixed strings that limit where the stat
 * is offered. There is no aggregation, and the HandGroupOmaha sort comparer orders the rows. Clone
 * and the constructor start with an empty label.
 */
using SelvoLio.HM3;
using System.Collections.Generic;

namespace SelvoLio.HM2
{
	public class StatHandGroupOmaha : StatBase
	{
		/// <summary>
		/// Omaha group label from the latest hand; empty until the first ProcessPlayerHand call.
		/// </summary>
		private string handGroupOmaha;

		public override List<string> StatIncludeOnlyInReports
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Builds a new two-item list on each read, so a change to the returned list
				// doesn't affect later reads.
				return new List<string>
				{
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246216),
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246270)
				};
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Copied as is; a null HandGroupOmaha becomes a null Value.
			handGroupOmaha = playerhand.HandGroupOmaha;
		}

		public override string Header
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246336);
			}
		}

		public override string SearchTerms
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Passes the same argument as StatHandGroup.SearchTerms.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246088);
			}
		}

		public override string UserStatname
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246336);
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
				// Passes the same argument as StatHandGroup.HeaderMouseOverText.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246146);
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
				return handGroupOmaha;
			}
		}

		public override object Denominator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No denominator, because the value is a text label.
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No aggregation: each hand's label is reported on its own.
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
				// Uses the HandGroupOmaha comparer rather than plain string order.
				return StatSortComparers.HandGroupOmaha;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new, empty instance rather than a copy of this one's label.
			return new StatHandGroupOmaha();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatHandGroupOmaha()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// Empty string so Value is not null before the first hand is processed.
			handGroupOmaha = "";
		}
	}
}
