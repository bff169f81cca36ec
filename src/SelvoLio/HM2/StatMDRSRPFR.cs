/*
 * Measures how often a middle-position player raises when facing a single raiser and a three-bet
 * is possible. ProcessPlayerHand counts each hand that fits, and counts a raise when the player's
 * preflop action string starts with "R". Value is the ratio of the two counts. Both counts are
 * instance fields bumped atomically, and Clone gives a zeroed instance.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
	public class StatMDRSRPFR : StatBase
	{
		/// <summary>
		/// Qualifying hands: middle position, one raiser ahead, and CouldThreeBet true.
		/// </summary>
		int _numHands = 0;
		/// <summary>
		/// Qualifying hands whose first preflop action was a raise.
		/// </summary>
		int _numPfr = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands where CouldThreeBet is false are dropped entirely, so they lower neither the
			// numerator nor the denominator.
			if (playerhand.Position != PositionType.MiddlePosition ||
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser ||
				!playerhand.CouldThreeBet)
			{
				return;
			}

			System.Threading.Interlocked.Increment(ref _numHands);

			// Only the player's first preflop action counts: "RC" is counted, while "CR" (call,
			// then raise later) is not.
			if (playerhand.PreflopActionsString.StartsWith("R"))
			{
				System.Threading.Interlocked.Increment(ref _numPfr);
			}
		}
		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "vsmOpFR"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "middle position posi sb vs. 3 3bb percentage perc % pfr reraise RERAISE"; } }		
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Vs. 1-Raiser PFR"; } }
		public override StatCategories Category {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsOneRaiser; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "AF"; } }		
		public override string HeaderMouseOverText  { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "vs. Open Raise PFR"; } }
		/// <summary>
		/// The tooltip lists the hand count, then the raise count, on separate lines.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "MDR Vs. 1-Raiser PFR %\n" + _numHands.ToString() + " Hands\n" + _numPfr.ToString(); } }

		/// <summary>
		/// Gives a 0–1 fraction, for example 2 raises in 8 hands gives 0.25. It returns
		/// decimal.MinValue when no hand has qualified yet.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands > 0 ? (decimal)_numPfr * 1.0M / (decimal)_numHands : decimal.MinValue; } }
		/// <summary>
		/// Same hand count that Value divides by.
		/// </summary>
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _numHands; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a blank instance with counters at zero rather than a copy.
			return new StatMDRSRPFR();
		}
	}
}
