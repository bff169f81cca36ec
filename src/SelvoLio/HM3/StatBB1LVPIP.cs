/*
 * Computes, for big-blind hands facing exactly one limper, the share in which the player
 * voluntarily put money in the pot. The result is a percentage stat averaged across players.
 * ProcessPlayerHand updates two counters for each hand, and Value divides them when it is read.
 */
namespace SelvoLio.HM3
{
    public class StatBB1LVPIP : StatBase
    {
        #region Properties

        public override string Header                 => Localization.statBB1LVPIPHeader;
        public override string SearchTerms            => Localization.statBB1LVPIPTerms;
        public override string UserStatname           => Localization.statBB1LVPIPUn;
        public override StatCategories Category       => StatCategories.vsOneLimper;
        public override string NumericalSortKey1   => "00strategic";
        public override string HeaderMouseOverText    => Localization.statBB1LVPIPMouseOverColumnHeader;
        public override string MouseOverText          => Localization.StatMouseOverText(VPIPLVOneLimper, VPIPLVOneLimperFolds);

        /// <summary>
        /// Divides the DidVpip counter by the opportunity counter, so 3 of 12 hands gives 0.25.
        /// With no opportunities it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => VPIPLVOneLimper > 0 ? (decimal)VPIPLVOneLimperFolds * 1.0m / VPIPLVOneLimper : decimal.MinValue;

        public override object Denominator => VPIPLVOneLimper;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int VPIPLVOneLimper;
        private int VPIPLVOneLimperFolds;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;

            // Interlocked keeps the counts exact if several threads process hands on the same
            // instance at once.
            System.Threading.Interlocked.Increment(ref VPIPLVOneLimper);

            if (!playerhand.DidVpip) return;

            System.Threading.Interlocked.Increment(ref VPIPLVOneLimperFolds);
        }

        public override object Clone()
        {
            // Returns a new instance with both counters at zero, so accumulated counts are not
            // carried into the clone.
            return new StatBB1LVPIP();
        }
    }
}
