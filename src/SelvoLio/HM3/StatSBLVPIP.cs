/*
 * Measures how often a small-blind player voluntarily puts money in when limpers are already in
 * the pot, using the DidVpip flag rather than the action string. ProcessPlayerHand filters each
 * hand and, via Interlocked, increments a denominator and, when the player entered the pot, a
 * numerator. Value reports their ratio and Denominator the sample size. The remaining properties
 * return fixed labels and settings.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSBLVPIP : StatBase
    {
        /// <summary>
        /// Qualifying hands where DidVpip is set.
        /// </summary>
        private int _myBadCounter;
        /// <summary>
        /// Small-blind hands facing one limper or two or more limpers. Unlike StatSBLPFR, there is
        /// no stack-size exclusion here.
        /// </summary>
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // && is evaluated before ||, so a hand is kept only when the player is in the small
            // blind and the facing action is one of the two limper types.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper &&
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            if (playerhand.DidVpip == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "VPIP_BB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "VPIP_BB_STAT_TERMS"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "VPIP_BB_QM"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsLimpers; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "5700"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "VPIP_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            // The format is denominator then numerator, e.g. "BB Isolation:6/5".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Isolation:" + _myGoodCounter + "/" + _myBadCounter; }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter > 0 ? ((decimal)_myBadCounter * 1.0M) / (decimal)_myGoodCounter : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBLVPIP();
        }
    }
}
