/*
 * Measures how often the small blind opens with a raise when the pot is unopened and stack sizes
 * allow a raise, as raises divided by chances. ProcessPlayerHand filters on the seat, unopened
 * action and the stack-size flag before counting a chance. A raise is recognised by the player's
 * preflop action string starting with "RAI". Value and MouseOverText read the two counters.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSBUOPFR : StatBase
    {
        private int _opportunities_int;
        /// <summary>
        /// Raise-first-in count, incremented only after _opportunities_int on the same hand.
        /// </summary>
        private int _pRF_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            // Hands where stack sizes rule out a raise are dropped before the chance is counted,
            // so they affect neither counter.
            if (playerhand.NoPFRPossibleDueToStackSizes == true)
                return;

            Interlocked.Increment(ref _opportunities_int);

            // Only the opening characters of the action string are tested, so any action sequence
            // that begins with "RAI" counts regardless of what follows.
            if (playerhand.PreflopActionsString.StartsWith("RAI"))
                Interlocked.Increment(ref _pRF_int);
        }
        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB UO PFR"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of time you open for raise in the SB UO."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The num opportunities is " + _opportunities_int.ToString() + ". The total rfi count is " + _pRF_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_opportunities_int > 0)
                {
                    // Example: 9 opening raises in 20 chances gives 0.45.
                    return ((decimal)_pRF_int * (decimal)1.0) / ((decimal)_opportunities_int);
                }
                else
                {
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _opportunities_int;
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "SB UO PFR";
            }
        }


        #region Constructors

        /// <summary>
        /// Returns a fresh instance whose counters start at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBUOPFR();
        }

        #endregion

    }

}
