/*
 * Counts cutoff hands where the player faced a preflop three-bet, and how many of those hands the
 * player called it. The facing and called flags come straight from the hand object.
 * ProcessPlayerHand is the only writer of the two counters and increments them atomically. Value
 * gives the call fraction, Denominator gives the opportunity count, and MouseOverText shows both
 * counts. Clone hands back an empty instance rather than copying the counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatCOCall3Bet : StatBase
    {
        /// <summary>
        /// Opportunity count. Every hand counted as a call was counted here first, so the fraction
        /// in Value is never above 1.
        /// </summary>
        int _handsFacingCOOpen3Bet = 0;
        int _handsCOCallCOOpen3Bet = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands outside the cutoff, or hands with no preflop three-bet to face, leave both
            // counters untouched. No stack-size condition is checked.
            if (playerhand.Position != PositionType.Cutoff || !playerhand.FacingPreflopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsFacingCOOpen3Bet);
            // A fold or a re-raise against the three-bet keeps the hand in the denominator only.
            // Only CalledPreflopThreeBet adds to the numerator.
            if (!playerhand.CalledPreflopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsCOCallCOOpen3Bet);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158484);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158526);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158786);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158814);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158824);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Puts the facing count before the call count, each after its own fixed text
                // piece.
                return Crypto.Crypto.U8G9dPAPRkg(158926) + _handsFacingCOOpen3Bet.ToString() + Crypto.Crypto.U8G9dPAPRkg(158972) + _handsCOCallCOOpen3Bet.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Call fraction: 3 calls over 12 three-bets faced gives 0.25. Multiplying by 1.0M
                // leaves the value unchanged. With zero opportunities the getter returns
                // decimal.MinValue as a marker.
                return _handsFacingCOOpen3Bet > 0 ? ((decimal)_handsCOCallCOOpen3Bet * 1.0M / (decimal)_handsFacingCOOpen3Bet) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the raw count of three-bets faced, as a boxed int.
                return _handsFacingCOOpen3Bet;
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
            // Returns a new instance with zeroed counters.
            return new StatCOCall3Bet();
        }
    }
}
