/*
 * Measures how often a player in the cutoff facing two or more limpers voluntarily puts money in
 * preflop. ProcessPlayerHand filters each hand and increments the two counters atomically. Value,
 * Denominator and MouseOverText read the counters back, and the other members are fixed metadata.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public class StatCO2LVPIP : StatBase
	{
		/// <summary>
		/// Cutoff hands facing two or more limpers, with no stack-size condition.
		/// </summary>
		private int _numOpportunitiesToCall;

		/// <summary>
		/// Qualifying hands flagged DidVpip; bounded by _numOpportunitiesToCall.
		/// </summary>
		private int _actuallyDidVPIP;

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs. 2+ limpers: VPIP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff 2 limpers vpip";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff VP$IP facing 2+ limpers";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsTwoPlusLimpers;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "21740";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs. 2+ limpers: VP$IP";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Opportunities/Attempts: " + _numOpportunitiesToCall.ToString() + "/" + _actuallyDidVPIP.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object result;
				// No qualifying hands gives the decimal.MinValue sentinel.
				if (_numOpportunitiesToCall <= 0)
				{
					result = decimal.MinValue;
				}
				else
				{
					// Division by the scale-1 decimal 1.0 keeps the ratio unchanged: 6 VPIP hands
					// over 24 opportunities gives 0.25.
					result = (decimal)_actuallyDidVPIP / new decimal(10, 0, 0, false, 1) / (decimal)_numOpportunitiesToCall;
				}
				return result;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _numOpportunitiesToCall;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Only the TwoOrMoreLimpers case qualifies; the one-limper case is counted by
			// StatCO1LVPIP.
			if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
			{
				return;
			}
			Interlocked.Increment(ref _numOpportunitiesToCall);
			if (playerhand.DidVpip)
			{
				Interlocked.Increment(ref _actuallyDidVPIP);
			}
		}

		/// <summary>
		/// Creates a fresh stat with both counters at zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatCO2LVPIP();
		}
	}
}
