/*
 * Computes the showdown rate among hands in which the player saw the turn, with no other filter.
 * Each processed hand may bump a turn counter and, nested within it, a showdown counter. Value,
 * Denominator and MouseOverText read them, and Clone starts a new tally at zero.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatWTSDSawTurn : StatBase
    {
        // ReSharper disable once InconsistentNaming
        private int _sawShowdown;
        private int _sawTurn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand with SawShowdown but not SawTurn counts toward neither number, because the
            // showdown test only runs in this branch.
            if (playerhand.SawTurn)
            {
                // Interlocked keeps the count exact if hands are fed in from several threads.
                Interlocked.Increment(ref _sawTurn);
                if (playerhand.SawShowdown)
                {
                    Interlocked.Increment(ref _sawShowdown);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSDT"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "wwsdt wtsdt wwsdafterturn wtsdafterturn wtsdaftert wwsdaftert"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSD (% of flops seen) after saw turn"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnSeen"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Went to Showdown Percent when saw the turn"; }
        }

        public override string MouseOverText
        {
            // The output ends in "5/20" for five showdowns among twenty turn hands.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands wwsd + saw turn: " + _sawShowdown + "/" + _sawTurn; }
        }

        public override object Value
        {
            // Turns seen form the denominator, so 5 of 20 returns 0.25m. With no turn hands it
            // returns decimal.MinValue rather than dividing by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_sawTurn > 0) ? ((decimal) _sawShowdown)*1.0m/((decimal) _sawTurn) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the turn-hand count boxed as an int.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sawTurn; }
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
            // Clone does not copy counts, so the new instance starts empty.
            return new StatWTSDSawTurn();
        }
    }
}
