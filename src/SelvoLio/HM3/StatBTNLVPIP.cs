/*
 * Computes a button statistic: the fraction of hands in which the player, on the button and facing
 * one or more limpers preflop, voluntarily put money in the pot. ProcessPlayerHand is called once
 * per hand and bumps two counters. Value divides them, Denominator exposes the opportunity count,
 * and MouseOverText prints both raw counts. The remaining properties return fixed labels and
 * settings. Clone starts a new instance with both counters at zero rather than copying them.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNLVPIP : StatBase
    {
        /// <summary>
        /// Counts hands that met the button-facing-limpers filter. CountVPIPed_vs_LimpedPot is a
        /// subset of these, so it never exceeds this count.
        /// </summary>
        int OpportunitiesToVPIP_vs_LimpedPot = 0;
        int CountVPIPed_vs_LimpedPot = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only the OneLimper and TwoOrMoreLimpers cases qualify. Any other preflop action
            // facing the button, such as a raise, leaves both counters untouched.
            if ( playerhand.Position == PositionType.Button &&
                ( playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                  playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
               )
            {
                // Interlocked keeps each increment atomic, so concurrent calls on one instance do
                // not lose counts.
                Interlocked.Increment(ref OpportunitiesToVPIP_vs_LimpedPot);

                if ( playerhand.DidVpip )
                    Interlocked.Increment(ref CountVPIPed_vs_LimpedPot);
            }

        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN (LV) PIP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "PIP"; }
        }

        public override string UserStatname
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BTNvLimpersPIP"; }
        }
        
        public override StatCategories Category
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {  return StatCategories.vsLimpers; }
        }

        public override string NumericalSortKey1
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "5A"; }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN (vLV) Percent of times voluntarily put money in the pot, name of site statistic: VPIP (Off) [BTN,1C,LC]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTNvLimpers with action folded to to BTN with one or more limpers in front\r\nClick to open up more spot statistics details" + "\r\nOpportunities to VPIP = " + OpportunitiesToVPIP_vs_LimpedPot.ToString() + "\r\nTimes VPIPed = " + CountVPIPed_vs_LimpedPot.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The result is a decimal fraction, not a percentage: 3 opportunities with 1 VPIP
                // give 1/3 ≈ 0.3333. With no opportunities the division is skipped and
                // decimal.MinValue is returned instead.
                return OpportunitiesToVPIP_vs_LimpedPot > 0 ?
                    (decimal)CountVPIPed_vs_LimpedPot * 1.0m / (decimal)OpportunitiesToVPIP_vs_LimpedPot : decimal.MinValue;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return OpportunitiesToVPIP_vs_LimpedPot;
            }
        }


        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return StatDataTypes.Percentage;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
        {
            return new StatBTNLVPIP();
        }
    }
}
