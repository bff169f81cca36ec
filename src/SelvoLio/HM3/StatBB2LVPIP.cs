/*
 * Measures how often the big blind voluntarily enters the pot when two or more players have limped
 * in ahead. ProcessPlayerHand counts the opportunities and the DidVpip hands, and Value divides
 * the two.
 */
namespace SelvoLio.HM3
{
    public class StatBB2LVPIP : StatBase
    {
        #region Properties

        public override string Header                 => Localization.statBB2LVPIPHeader;
        public override string SearchTerms            => Localization.statBB2LVPIPTerms;
        public override string UserStatname           => Localization.statBB2LVPIPUn;
        public override StatCategories Category       => StatCategories.vsTwoPlusLimpers;
        public override string NumericalSortKey1   => "00strategic";
        public override string HeaderMouseOverText    => Localization.statBB2LVPIPMouseOverColumnHeader;
        public override string MouseOverText          => Localization.StatMouseOverText(VPIPLV, VPIPLVFolds);

        /// <summary>
        /// Reads as a fraction of 1, so 5 VPIP hands out of 20 yields 0.25. decimal.MinValue marks
        /// a player with no qualifying hands.
        /// </summary>
        public override object Value => VPIPLV > 0 ? (decimal)VPIPLVFolds * 1.0m / VPIPLV : decimal.MinValue;

        public override object Denominator => VPIPLV;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int VPIPLV;
        private int VPIPLVFolds;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only the TwoOrMoreLimpers case qualifies, so a single limper falls outside this
            // stat.
            if (playerhand.Position != PositionType.BigBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;

            System.Threading.Interlocked.Increment(ref VPIPLV);

            // The opportunity is counted before this check, so hands without a VPIP still add to
            // the denominator.
            if (!playerhand.DidVpip) return;

            System.Threading.Interlocked.Increment(ref VPIPLVFolds);
        }

        public override object Clone()
        {
            // The clone starts with zeroed counters.
            return new StatBB2LVPIP();
        }
    }
}
