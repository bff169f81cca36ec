/*
 * Measures how often a player in middle position voluntarily puts money in the pot when the action
 * before them is a raise plus callers. ProcessPlayerHand filters each hand and counts it as
 * qualifying, and also counts a VPIP when DidVPIP is set. Value divides the VPIP count by the
 * qualifying count. Both counters live on the instance and are bumped with Interlocked, so several
 * threads can feed hands into one instance. Clone hands back an empty instance, not a copy of the
 * counts.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMDRSCLVPIP : StatBase
	{
		/// <summary>
		/// Hands that passed the position and facing-action filter; the divisor for Value and the
		/// figure returned as Denominator.
		/// </summary>
		int _numHands = 0;
		/// <summary>
		/// Hands among those where DidVPIP was true; it is only bumped after _numHands in the same
		/// call, so it cannot run ahead of it.
		/// </summary>
		int _numVpips = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Any other position, or any action other than a raiser followed by callers, leaves
			// both counters untouched.
			if (playerhand.Position != PositionType.MiddlePosition ||
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
			{
				return;
			}

			// Interlocked makes the increment atomic, so two threads counting hands at once cannot
			// lose a count.
			System.Threading.Interlocked.Increment(ref _numHands);

			if (playerhand.DidVPIP)
			{
				System.Threading.Interlocked.Increment(ref _numVpips);
			}
		}
		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "vsSqVPIP"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "significant centurian vpip vpips voluntarily % percent square squeeze squeezer squeezers headsup middle position pos addit"; } }		
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Vs. Squeeze VPIP"; } }
		public override StatCategories Category {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsSqueezer; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "AE"; } }		
		public override string HeaderMouseOverText  { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Vs. Squeeze VPIP"; } }
		/// <summary>
		/// Shows the raw hand count on one line and the bare VPIP count on the next.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Vs. Squeeze VPIP %\n" + _numHands.ToString() + " Hands\n" + _numVpips.ToString(); } }

		/// <summary>
		/// Returns a fraction rather than a percent: 3 VPIPs in 12 hands gives 0.25. With zero
		/// hands it returns decimal.MinValue instead of dividing by zero, which marks the stat as
		/// having no data.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands > 0 ? (decimal)_numVpips * 1.0M / (decimal)_numHands : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The new instance starts both counters at zero; no counts carry over from this one.
			return new StatMDRSCLVPIP();
		}
	}
}
