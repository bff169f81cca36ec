/*
 * Finds the start time of the session that the latest processed hand belongs to. A new session
 * begins on the first hand, or whenever more than 20 minutes pass between a hand and the one
 * before it. Value returns that start time. CompareTo orders instances by it, for grouping and
 * sorting by date. The session logic assumes hands arrive in time order.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Collections.Generic;

	public class StatSessionGrouping : StatBase, IComparable
	{
		/// <summary>
		/// DateTime.MinValue here means that no hand has been processed yet.
		/// </summary>
		private DateTime _lastHandTimestamp = DateTime.MinValue;
		/// <summary>
		/// Stays DateTime.MinValue until the first hand, so Value returns DateTime.MinValue before
		/// then.
		/// </summary>
		private DateTime _currentSessionStart = DateTime.MinValue;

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

		public override Boolean RequiresTemporalOrder
		{
			get
			{
				return true;
			}
		}

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The gap must be strictly more than 20 minutes. For hands at 9:00, 9:15 and 9:40, the
			// 25-minute gap before 9:40 moves the start to 9:40, but a gap of exactly 20 minutes
			// keeps the current session. A hand earlier than the previous one gives a negative
			// gap, so it never starts a session.
			if (this._lastHandTimestamp == DateTime.MinValue
				|| (playerhand.HandTimestamp - this._lastHandTimestamp).TotalMinutes > 20)
			{
				// This is the beginning of a session
				this._currentSessionStart = playerhand.HandTimestamp;
			}

			// Updated on every hand, so each gap is measured from the hand just before it, not
			// from the session start.
			this._lastHandTimestamp = playerhand.HandTimestamp;
		}

		public override String Header
		{
			get
			{
				return @"Session Group";
			}
		}

		public override String SearchTerms
		{
			get
			{
				return @"Session Group%SessionGrouping%Session Grouping";
			}
		}

		public override String UserStatname
		{
			get
			{
				return @"Session Group";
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
				return "A session, determined by a time gap between hands (currently 20 minutes between hands sets a session boundary), grouped by Time of the Start of the Session.  This is a hidden Stat used for grouping.";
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
				return this._currentSessionStart;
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

		public override StatSortComparers SortComparer
		{
			get
			{
				return StatSortComparers.Date;
			}
		}

		public override Object Clone()
		{
			return new StatSessionGrouping();
		}

		/// <summary>
		/// Only session start times are compared. The argument must be a StatSessionGrouping: any
		/// other type makes the cast throw, and null fails when its field is read.
		/// </summary>
		public Int32 CompareTo(Object obj)
		{
			StatSessionGrouping ssg = (StatSessionGrouping)obj;

			return this._currentSessionStart.CompareTo(ssg._currentSessionStart);
		}
	}
}
