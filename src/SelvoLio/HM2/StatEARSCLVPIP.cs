/*
 * Measures how often an early-position player voluntarily puts money in the pot when facing a
 * raise plus at least one caller. ProcessPlayerHand checks only position and that preflop
 * situation, then increments the total. It increments the VPIP count when the hand's DidVPIP flag
 * is true. Unlike the raise stat for the same spot, it does not require CouldThreeBet, so its
 * denominator can include hands that the raise stat skips. Value, Denominator and MouseOverText
 * read the two counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// This represents the percentage of time a player voluntarily puts money in the pot (VPIP) in early position,
    /// facing a raise plus caller(s).
    /// </summary>
    public class StatEARSCLVPIP : StatBase
    {
        /// <summary>
        /// Counts early-position hands facing a raiser plus callers. It is the divisor in Value.
        /// </summary>
        private int _totalPlayerHandsAnalyzedCount = 0;
        /// <summary>
        /// Counts qualifying hands with DidVPIP set. It is raised only after the total, so it never
        /// exceeds the total.
        /// </summary>
        private int _numPlayerVPIP = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only position and the raiser-plus-callers situation decide whether a hand counts; no
            // three-bet or stack-size condition is checked.
            if (playerhand.Position != PositionType.EarlyPosition
                || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
                return;
            }

            // The total rises before the VPIP test, so hands where the player did not put money in
            // still count toward the denominator.
            System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

            if (!playerhand.DidVPIP)
            {
                return;
            }

            // Interlocked makes the increment atomic when several threads process hands on the
            // same instance.
            System.Threading.Interlocked.Increment(ref _numPlayerVPIP);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Display texts come from EncryptedStrings by fixed numeric id.
                return EncryptedStrings.Get(184592);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184654);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184960);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the vsSqueezer category, which differs from the Squeeze category
                // returned by StatEARSCLPFR.
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184998);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(185008);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The tooltip reads fixed text, then the qualifying-hand count, then more fixed
                // text, then the VPIP count, using the counts at the moment of the call.
                return EncryptedStrings.Get(184384) + _totalPlayerHandsAnalyzedCount.ToString()
                + EncryptedStrings.Get(185228) + _numPlayerVPIP.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Gives VPIP count over total as a fraction. For example, 4 of 16 gives 4 * 1.0m /
                // 16 = 0.25. With no qualifying hands it returns decimal.MinValue instead of
                // dividing by zero.
                return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerVPIP * 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed int total that Value divides by.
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
            // Creates a new instance with zeroed counters rather than copying this one's counts.
            return new StatEARSCLVPIP();
        }
    }
}
