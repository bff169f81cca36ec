/*
 * Counts how often a player on the Button who faces two or more limpers voluntarily puts money in
 * preflop, and reports the fraction. ProcessPlayerHand checks position and limper count, then
 * atomically increments a hand counter and, when DidVPIP holds, a VPIP counter. Value divides the
 * counters, Denominator exposes the hand count, and MouseOverText prints both. Clone creates an
 * empty instance with zero counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatBT2LVPIP : StatBase
    {
        /// <summary>
        /// Button hands facing two or more limpers; this is the divisor in Value.
        /// </summary>
        private int _hands = 0;
        /// <summary>
        /// Those hands with DidVPIP true; incremented after _hands, so never larger than it.
        /// </summary>
        private int _vpips = 0;

        /// <summary>
        /// There is no stack-size filter here, unlike the matching raise stat, so every Button hand
        /// in this spot is counted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref this._hands);

            // A hand without a voluntary investment stays in the denominator and only pulls the
            // ratio down.
            if (playerhand.DidVPIP == false) return;

            System.Threading.Interlocked.Increment(ref this._vpips);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT2LVPIP"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT2LVPIP"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Bt2L VPIP"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsTwoPlusLimpers; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "F"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "VPIP when Button faces 2 or more limpers"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Hands:" + this._hands.ToString() + "\r\nVPIPs:" + this._vpips.ToString(); }
        }

        public override object Value
        {
            // Example: 3 VPIPs in 4 hands give 0.75m. With no hands the result is decimal -1
            // instead of a division by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (this._hands > 0 ? ((decimal)this._vpips * 1.0m / (decimal)this._hands) : -1); }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._hands; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone begins with zero hands and zero VPIPs.
            return new StatBT2LVPIP();
        }
    }
}
