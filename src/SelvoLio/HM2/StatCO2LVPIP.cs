/*
 * Counts cutoff hands where the player faced two or more limpers, and how many of those hands the
 * player voluntarily put money in, as reported by DidVPIP. ProcessPlayerHand updates both counters
 * per hand, and Value turns them into a fraction for display. Value, Denominator and MouseOverText
 * only read state that ProcessPlayerHand builds up. The increments are atomic through Interlocked,
 * so several threads may feed hands to one instance. Clone returns an empty instance, not a copy
 * of the counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatCO2LVPIP : StatBase
    {
        /// <summary>
        /// Opportunity count. Every hand added to _handsVIP2LimpersAtCO was added here first, so
        /// the numerator stays at or below this value.
        /// </summary>
        int _handsFacing2LimpersAtCO = 0;
        int _handsVIP2LimpersAtCO = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // No stack-size condition applies here. Any cutoff hand facing two or more limpers
            // counts as an opportunity, even when a raise was not possible.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsFacing2LimpersAtCO);
            // Success depends only on the hand's DidVPIP flag. A hand that did not voluntarily put
            // money in still stays in the denominator.
            if (!playerhand.DidVPIP)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsVIP2LimpersAtCO);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157858);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157904);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158194);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsTwoPlusLimpers;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158244);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(158258);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Places the opportunity count before the success count. The leading text piece
                // comes from the same lookup index as the mouse-over text in StatCO2LPFR.
                return Crypto.Crypto.U8G9dPAPRkg(157726) + _handsFacing2LimpersAtCO.ToString() + Crypto.Crypto.U8G9dPAPRkg(158410) + _handsVIP2LimpersAtCO.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Fraction of opportunities with voluntary play: 15 of 40 gives 0.375. With no
                // opportunities the getter returns decimal.MinValue rather than dividing by zero.
                return _handsFacing2LimpersAtCO > 0 ? ((decimal)_handsVIP2LimpersAtCO / 1.0M / (decimal)_handsFacing2LimpersAtCO) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the opportunity count as a boxed int.
                return _handsFacing2LimpersAtCO;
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
            // Returns a new instance whose counters start at zero.
            return new StatCO2LVPIP();
        }
    }
}
