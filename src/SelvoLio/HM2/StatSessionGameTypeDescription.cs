/*
 * Collects the distinct game type descriptions of the processed hands and reports them as one
 * comma-separated text. The list is created on the first hand, and each description is added only
 * the first time it appears, so the order in which descriptions were first seen is kept. Value
 * joins the list.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

    public class StatSessionGameTypeDescription : StatBase
	{
		/// <summary>
		/// Null until the first hand is processed; Value relies on this to return an empty string.
		/// </summary>
		private List<String> _gameTypes = null;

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
			// The list is created lazily here, on the first call.
			if (this._gameTypes == null)
			{
				this._gameTypes = new List<String>();
			}

			// The lookup compares whole strings by ordinal equality, so names that differ only in
			// case are stored twice. The search is linear in the number of distinct types.
			if (this._gameTypes.Contains(playerhand.GameTypeDescription))
			{
				return;
			}

			this._gameTypes.Add(playerhand.GameTypeDescription);
		}

		public override String Header
		{
			get
			{
				return "Game Types Played";
			}
		}

		public override String SearchTerms
		{
			get
			{
				return @"%Game Types Played%Game Types%GameTypes%Game Type%GameType";
			}
		}

		public override String UserStatname
		{
			get
			{
				return "Game Types Played";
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
				return "A list of all the Game Types you played within the Hand group of hands you are viewing with the Report Builder.";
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
				StringBuilder sb = new StringBuilder();
				// Before any hand has been processed the list is null, so nothing is listed.
				if (this._gameTypes == null)
				{
					return sb.ToString();
				}

				foreach(String gametype in this._gameTypes)
				{
					// A separator goes in front of every entry except the first: hands of types
					// "A", "B", "A" give "A, B".
					if (0 < sb.Length)
					{
						sb.Append(@", ");
					}

					sb.Append(gametype);
				}

				return sb.ToString();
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
				return StatDataTypes.Text;
			}
		}

		/// <summary>
		/// The clone starts with no game types and does not copy the list.
		/// </summary>
		public override Object Clone()
		{
			return new StatSessionGameTypeDescription();
		}
	}
}
