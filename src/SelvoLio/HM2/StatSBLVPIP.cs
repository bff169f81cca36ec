/*
 * Measures the small blind's voluntary-money rate when facing one or two-plus limpers.
 * ProcessPlayerHand counts every such hand as an opportunity, and also as a VPIP when DidVPIP is
 * set, using Interlocked increments. Value reports the ratio. Unlike StatSBLPFR, stack sizes do
 * not remove a hand here.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBLVPIP : StatBase
    {
        /// <summary>
        /// Opportunities. numVPIP is raised only after this, so it cannot exceed it.
        /// </summary>
        private int numOpp = 0;
        private int numVPIP = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Same limper filter as StatSBLPFR but without the stack-size exclusion, so the two
            // stats can have different opportunity counts for the same hands.
            if (playerhand.Position != PositionType.SmallBlind || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
            {
                return;
            }
            Interlocked.Increment(ref this.numOpp);
            // DidVPIP decides the numerator directly; no action-string prefix is checked here.
            if (!(playerhand.DidVPIP))
            {
                return;
            }
            Interlocked.Increment(ref this.numVPIP);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBVPIPvLmp"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Limped, SB VPIP, VPIP"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB_VPIP_VS_LIMP"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsLimpers; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BJ"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB's VPIP vs. Limps"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands where he was in the Small Blind and it was folded to him facing 1 or 2+ limps\nOpportunities: " + this.numOpp.ToString() + "\nVPIPs: " + this.numVPIP.ToString(); }
        }
        public override object Value
        {
            // Example: 5 VPIPs in 20 opportunities gives 0.25m. No opportunities gives
            // decimal.MinValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpp > 0 ? ((decimal)this.numVPIP * 1.0m / (decimal)this.numOpp) : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpp; }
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
            // Returns a new instance with zeroed counters; existing counts are not carried over.
            return new StatSBLVPIP();
        }
    }
}
