/*
 * Tracks how often an early-position player raises when exactly one limper has entered before
 * them. It does this by keeping two counters: qualifying hands, and those among them whose preflop
 * action string starts with a fixed marker. ProcessPlayerHand takes hands one at a time and is the
 * only code that changes the counters. Value, Denominator and MouseOverText read the counters
 * afterwards. The other properties return fixed labels and settings, and Clone gives back an empty
 * instance of the same stat.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
	/// <summary>
	/// This represents the percentage of time a player raises preflop in early position,
	/// facing a single limper.
	/// </summary>
	public class StatEA1LPFR : StatBase
	{
		/// <summary>
		/// Counts hands that pass the position, limper and stack-size filter, and serves as the
		/// divisor in Value. It only grows, by one per qualifying hand.
		/// </summary>
		private int _totalPlayerHandsAnalyzedCount = 0;
		/// <summary>
		/// Counts qualifying hands whose preflop action string begins with the marker string. It is
		/// only incremented after the total has been incremented, so it can never exceed
		/// _totalPlayerHandsAnalyzedCount.
		/// </summary>
		private int _numPlayerPFR = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand is counted only when all three conditions hold: early position, exactly one
			// limper facing the player, and a raise not ruled out by stack sizes. Hands rejected
			// here touch neither counter, so they change neither side of the ratio.
			if(playerhand.Position != PositionType.EarlyPosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
				|| playerhand.NoPFRPossibleDueToStackSizes)
			{
				return;
			}

			// Interlocked makes each increment atomic, so increments are not lost when several
			// threads call ProcessPlayerHand on the same instance.
			System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

			// Only the start of the action string is tested, so the marker appearing later in the
			// string does not count.
			if(!playerhand.PreflopActionsString.StartsWith(EncryptedStrings.Get(4500))) //meaning the player didn't raise
			{
				return;
			}

			System.Threading.Interlocked.Increment(ref _numPlayerPFR);
		}

		public override string Header
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				// Each display property fetches its text from EncryptedStrings by its own fixed
				// numeric id.
				return EncryptedStrings.Get(181208);
			}
		}

		public override string SearchTerms
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return EncryptedStrings.Get(181248);
			}
		}

		public override string UserStatname
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return EncryptedStrings.Get(181480);
			}
		}

		public override StatCategories Category
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return StatCategories.vsOneLimper;
			}
		}

		public override string NumericalSortKey1
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return EncryptedStrings.Get(181524);
			}
		}

		public override string HeaderMouseOverText
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return EncryptedStrings.Get(181538);
			}
		}

		public override string MouseOverText
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                // Builds the tooltip as fixed text, then the qualifying-hand count, then more
                // fixed text, then the raise count, using the counter values at the moment of the
                // call.
                return EncryptedStrings.Get(181692) + _totalPlayerHandsAnalyzedCount.ToString()
				+ EncryptedStrings.Get(181764) + _numPlayerPFR.ToString();
			}
		}

		public override object Value
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				// Gives a fraction between 0 and 1, not a percentage. For example, 3 raises in 12
				// qualifying hands gives 3 * 1.0m / 12 = 0.25. With no qualifying hands it returns
				// decimal.MinValue instead of dividing by zero, which keeps an empty stat apart
				// from a real 0.
				return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerPFR * 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
			}
		}

		public override object Denominator
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				// Returns the same count that Value divides by, boxed as an int rather than a
				// decimal.
				return _totalPlayerHandsAnalyzedCount;
			}
		}

		public override StatAggregators Aggregator
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return StatDataTypes.Percentage;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
		{
			// Returns a fresh instance with both counters at zero; the current counts are not
			// copied.
			return new StatEA1LPFR();
		}
	}
}
