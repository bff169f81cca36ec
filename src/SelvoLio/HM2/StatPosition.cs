/*
 * Holds the position of the most recently processed hand as a short text code such as "BB" or
 * "CO". It keeps no counters: each ProcessPlayerHand call overwrites the previous code, and Value
 * returns it as text. Because it has no denominator and no aggregation, it is a label column;
 * sorting goes through the Position comparer.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	public class StatPosition : StatBase
	{
		/// <summary>
		/// Starts empty, so Value is an empty string until a hand has been processed.
		/// </summary>
		private string position = "";

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.Position == PositionType.BigBlind)
			{
				position = "BB";
				return;
			}
			if (playerhand.Position == PositionType.SmallBlind)
			{
				position = "SB";
				return;
			}
			if (playerhand.Position == PositionType.EarlyPosition)
			{
				position = "EP";
				return;
			}
			// The test is inverted: MiddlePosition falls to the else branch and gets "MP". Any
			// position other than the six named ones clears the code to an empty string.
			if (playerhand.Position != PositionType.MiddlePosition)
			{
				if (playerhand.Position == PositionType.Cutoff)
				{
					position = "CO";
				}
				else
				{
					if (playerhand.Position == PositionType.Button)
					{
						position = "BTN";
					}
					else
					{
						position = "";
					}
				}
			}
			else
			{
				position = "MP";
			}
		}

		public override string Header
		{
			get
			{
				return "Position";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "position";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Position";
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
				return "AB";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Position";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "";
			}
		}

		public override object Value
		{
			get
			{
				return position;
			}
		}

		public override object Denominator
		{
			get
			{
				// No denominator, since the value is text rather than a ratio.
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
				return StatDataTypes.Text;
			}
		}

		public override StatSortComparers SortComparer
		{
			get
			{
				return StatSortComparers.Position;
			}
		}

		public override object Clone()
		{
			// A new instance starts with an empty position rather than the last one recorded.
			return new StatPosition();
		}
	}
}
