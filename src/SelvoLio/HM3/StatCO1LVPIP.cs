/*
 * Measures how often a player in the cutoff facing exactly one limper voluntarily puts money in
 * preflop. Each ProcessPlayerHand call filters one hand and bumps the counters atomically. Value
 * turns them into a ratio, and MouseOverText shows the raw counts.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public class StatCO1LVPIP : StatBase
	{
		/// <summary>
		/// Hands in the cutoff facing one limper; no stack-size filter applies here, unlike the
		/// matching raise stat.
		/// </summary>
		private int _numOpportunitiesToCall;

		/// <summary>
		/// Qualifying hands where DidVpip was set; always at most _numOpportunitiesToCall.
		/// </summary>
		private int _actuallyDidVPIP;

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs. 1 limper: VPIP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff 1 limper vpip";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff VP$IP facing 1 limper";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsOneLimper;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "10060";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs. 1 limper: VP$IP";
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
				// Zero opportunities yields the decimal.MinValue sentinel rather than a division
				// by zero.
				if (_numOpportunitiesToCall <= 0)
				{
					result = decimal.MinValue;
				}
				else
				{
					// Multiplying by the scale-1 decimal 1.0 keeps the value a fraction: 5 VPIP
					// hands out of 20 gives 0.25.
					result = (decimal)_actuallyDidVPIP * new decimal(10, 0, 0, false, 1) / (decimal)_numOpportunitiesToCall;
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
			// Every cutoff hand facing one limper counts as an opportunity, even when the player
			// then folds.
			if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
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
		/// Produces a fresh stat with zeroed counters; counts are not carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatCO1LVPIP();
		}
	}
}
