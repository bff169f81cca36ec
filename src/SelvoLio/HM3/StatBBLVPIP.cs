/*
 * Computes the big blind's rate of voluntarily entering the pot against any number of limpers,
 * merging the one-limper and two-plus-limper conditions. Each qualifying hand raises the
 * opportunity counter, and hands with DidVpip also raise the second counter. Value divides the two
 * when it is read.
 */
namespace SelvoLio.HM3
{
    public class StatBBLVPIP : StatBase
    {
        #region Properties

        public override string Header                 => Localization.statBBLVPIPHeader;
        public override string SearchTerms            => Localization.statBBLVPIPTerms;
        public override string UserStatname           => Localization.statBBLVPIPUn;
        public override StatCategories Category       => StatCategories.vsLimpers;
        public override string NumericalSortKey1   => "00strategic";
        public override string HeaderMouseOverText    => Localization.statBBLVPIPMouseOverColumnHeader;
        public override string MouseOverText          => Localization.StatMouseOverText(VPIPLVOpps, VPIPLVFolds);

        /// <summary>
        /// For example, 6 of 24 gives 0.25, and decimal.MinValue stands for no qualifying hands.
        /// </summary>
        public override object Value => VPIPLVOpps > 0 ? (decimal)VPIPLVFolds * 1.0m / VPIPLVOpps : decimal.MinValue;

        public override object Denominator => VPIPLVOpps;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int VPIPLVOpps;
        private int VPIPLVFolds;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Because && binds tighter than ||, this returns when the position is not the big
            // blind, or when the facing action is neither limper type.
            if (playerhand.Position != PositionType.BigBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;

            System.Threading.Interlocked.Increment(ref VPIPLVOpps);

            // The DidVpip check runs after the opportunity increment, so every qualifying hand
            // counts toward the denominator.
            if (!playerhand.DidVpip) return;

            System.Threading.Interlocked.Increment(ref VPIPLVFolds);
        }

        public override object Clone()
        {
            return new StatBBLVPIP();
        }
    }
}
