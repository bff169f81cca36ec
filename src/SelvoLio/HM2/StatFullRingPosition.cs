/*
 * Turns a hand's seat into one text label for full-ring play. ProcessPlayerHand tests the Position
 * enum and ButtonOffset in a fixed order and keeps the label of the first match. Each call
 * overwrites the previous label, so only the latest hand counts. Value returns that label as text
 * with no aggregation, and SortComparer picks the Position comparer instead of plain text order.
 * The constructor and Clone leave the label empty until a hand is processed.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	public class StatFullRingPosition : StatBase
	{
		/// <summary>
		/// Label from the latest ProcessPlayerHand call; the constructor sets it to an empty
		/// string.
		/// </summary>
		private string position;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The order of tests matters. The blind checks run before the Button and Cutoff
			// checks, and ButtonOffset 9 or 8 counts as big or small blind whatever Position says.
			// For example, a hand with ButtonOffset 9 gets the first label even when Position is
			// Button.
			if (playerhand.Position == PositionType.BigBlind || playerhand.ButtonOffset == 9)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4506);
			}
			else if (playerhand.Position == PositionType.SmallBlind || playerhand.ButtonOffset == 8)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4514);
			}
			else if (playerhand.Position == PositionType.Button)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5706);
			}
			else if (playerhand.Position == PositionType.Cutoff)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4538);
			}
			else if (playerhand.ButtonOffset == 2)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4566);
			}
			else if (playerhand.ButtonOffset == 3)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4554);
			}
			else if (playerhand.ButtonOffset == 4)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4546);
			}
			else if (playerhand.ButtonOffset == 5)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245396);
			}
			else if (playerhand.ButtonOffset == 6)
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245408);
			}
			else
			{
				position = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5698);
			}
		}

		public override string Header
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245420);
			}
		}

		public override string SearchTerms
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245440);
			}
		}

		public override string UserStatname
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245560);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245560);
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
				// Returns the label of the most recent hand, or the empty string before any hand.
				return position;
			}
		}

		public override object Denominator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No denominator, because the value is a text label rather than a ratio.
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No aggregation, in line with the Text data type: labels from different hands are
				// not combined.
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

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Fresh instance with an empty label; nothing is copied from this one.
			return new StatFullRingPosition();
		}

		public override StatSortComparers SortComparer
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Picks the Position comparer rather than the default text ordering of the labels.
				return StatSortComparers.Position;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatFullRingPosition()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// Starts blank so Value gives an empty string, not null, before the first hand.
			position = "";
		}
	}
}
