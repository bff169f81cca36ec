/*
 * Accumulates, across processed hands, how often the player called a postflop bet. Each of flop,
 * turn and river where the player saw the street and faced a bet adds one opportunity, and a call
 * on that street also adds one to the call count. ProcessPlayerHand is the only writer of the two
 * counters. Value divides them and Denominator exposes the opportunity count, while the remaining
 * properties return fixed header, tooltip, category and type settings. An instance from Clone
 * starts with both counters at zero.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatPostflopCall : StatBase
    {
        /// <summary>
        /// Calls counted. It can never exceed numfacingbet, because it is only incremented inside a
        /// branch that has just incremented numfacingbet.
        /// </summary>
        private int numfacingbetcall = 0;
        private int numfacingbet = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.SawFlop)
            {
                if (playerhand.FlopFacingBet)
                {
                    // Interlocked keeps increments from being lost if ProcessPlayerHand runs on
                    // the same instance from several threads. A single hand can add up to three
                    // here, one per street.
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.FlopFacingBetCall)
                        Interlocked.Increment(ref numfacingbetcall);
                }
            }

            // Each street is tested on its own, so a hand that faced a bet only on the turn still
            // counts that turn.
            if (playerhand.SawTurn)
            {
                if (playerhand.TurnFacingBet)
                {
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.TurnFacingBetCall)
                        Interlocked.Increment(ref numfacingbetcall);
                }
            }

            if (playerhand.SawRiver)
            {
                if (playerhand.RiverFacingBet)
                {
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.RiverFacingBetCall)
                        Interlocked.Increment(ref numfacingbetcall);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"PCall%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"(numfacingbetcall/numfacingbet)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"PCall%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return @"How often you called when facing a bet postflop. (less 'good' than PRAISE when facing a bet)" + Environment.NewLine +
                    "NOTE: This doesn't include situations where you had to call all in to take a flop/turn/river, so depending on the direction of your research, this may be a more or less useful stat than PRAISE (Postflop Raise Percentage).";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// Gives the ratio of calls to bet-facing streets; for example, 3 calls over 4 bets gives
        /// 0.75M. With no opportunities it returns decimal.MinValue instead of dividing by zero, so
        /// that value marks no data rather than a real rate.
        /// </summary>
        public override object Value {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbet > 0 ? (decimal)numfacingbetcall * 1.0M / (decimal)numfacingbet : decimal.MinValue;  } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbet; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with counters at zero rather than copying this instance's
            // counts.
            return new StatPostflopCall();
        }
    }
}
