/*
 * Measures how often a middle-position player voluntarily enters an unopened pot. Every unopened
 * middle-position hand counts toward the total, and hands with DidVPIP set also count toward the
 * VPIP total. Value is their ratio. The counts sit on the instance and change only through
 * Interlocked increments.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMDUOVPIP : StatBase
	{
		/// <summary>
		/// Unopened middle-position hands; unlike the raise stat, none are excluded for stack size.
		/// </summary>
		int _numHands = 0;
		/// <summary>
		/// Hands among those where DidVPIP was set, which covers both limps and raises.
		/// </summary>
		int _numVpips = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Any hand outside middle position, or one already opened before the player acts, is
			// ignored.
			if (playerhand.Position != PositionType.MiddlePosition ||
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
			{
				return;
			}

			// Increments atomically so parallel processing of hands keeps an exact count.
			System.Threading.Interlocked.Increment(ref _numHands);

			if (playerhand.DidVPIP)
			{
				System.Threading.Interlocked.Increment(ref _numVpips);
			}
		}
		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDUOVPIP"; } }
		public override string HeaderMouseOverText  { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "VPIP FROM MIDDLE POSITION"; } }
		/// <summary>
		/// Lists the hand count, then the VPIP count.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Vol. Pot VPIP %\n" + _numHands.ToString() + " Hands\n" + _numVpips.ToString(); } }
		/// <summary>
		/// For example, 9 VPIPs out of 36 hands gives 0.25. Zero hands gives decimal.MinValue, the
		/// no-data value these stats share.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands > 0 ? (decimal)_numVpips * 1.0M / (decimal)_numHands : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands; } }
		public override StatCategories Category {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.General; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "middle position posi sb unopened not open raise hu headsup vol pot limp"; } }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns an instance whose counters both start at zero.
			return new StatMDUOVPIP();
		}
	}
}
