/*
 * Measures how often a middle-position player voluntarily puts money in the pot when facing
 * exactly one raiser. Each hand is screened on position and on the action before the player.
 * Passing hands bump a hand count, and those with DidVPIP also bump a VPIP count. Value reports
 * the ratio. Updates use Interlocked so one instance can take hands from several threads.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMDRSRVPIP : StatBase
	{
		/// <summary>
		/// Number of middle-position hands facing a single raiser.
		/// </summary>
		int _numHands = 0;
		/// <summary>
		/// Of those, how many had DidVPIP set.
		/// </summary>
		int _numVpips = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Unlike the raise-frequency stat against a raiser, there is no CouldThreeBet test
			// here, so short-stack spots still count.
			if (playerhand.Position != PositionType.MiddlePosition ||
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
			{
				return;
			}

			// Atomic increment; a plain ++ could drop counts under concurrent calls.
			System.Threading.Interlocked.Increment(ref _numHands);

			if (playerhand.DidVPIP)
			{
				System.Threading.Interlocked.Increment(ref _numVpips);
			}
		}
		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "vs1rVPIP"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "middle position posi sb vs. raise raiser % percent vpip vpips voluntarily"; } }		
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR VPIP vs. 1-Raiser"; } }
		public override StatCategories Category {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsOneRaiser; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "AC"; } }		
		public override string HeaderMouseOverText  { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "VPIP VS. ONE RAISER"; } }
		/// <summary>
		/// The tooltip text carries the hand count and then the VPIP count.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR VPIP Vs. 1-Raiser \n" + _numHands.ToString() + " Hands\n" + _numVpips.ToString(); } }

		/// <summary>
		/// For example, 5 VPIPs over 20 hands gives 0.25. When there are no hands it yields
		/// decimal.MinValue as a no-data marker instead of throwing on division by zero.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands > 0 ? (decimal)_numVpips * 1.0M / (decimal)_numHands : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Fresh zeroed instance; accumulated counts are not duplicated.
			return new StatMDRSRVPIP();
		}
	}
}
