/*
 * Measures how often a player who faced a flop continuation bet, bet or raised on the flop and did
 * not check produced a flop action string beginning with "RC". Each qualifying hand whose flop
 * action string has more than one character counts in Denom. Hands that also start with "RC" count
 * in Numer. Value gives Numer / Denom as a fraction. The counters change only through Interlocked
 * increments, and Clone returns a zeroed instance.
 */
using SelvoLio.HM3;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster2NL.Common;

#pragma warning disable 1591
namespace SelvoLio.HM2
{
    public class StatRaiseCallVsFlopCBet : StatBase
    {
        #region Declarations and Constructors
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand.
        /// </summary>
        int Denom;
        /// <summary>
        /// The part of Denom whose flop action string starts with "RC".
        /// </summary>
        int Numer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseCallVsFlopCBet() : base() { }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold: the player faced the continuation bet, bet or raised
            // on the flop, and did not check the flop. If any one fails, both counters stay
            // unchanged.
            if (!playerhand.FacingFlopContinuationBet || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop)
                return;

            // A string of zero or one character cannot hold a two-letter prefix. Such hands are
            // left out of the denominator instead of being counted as misses.
            if (playerhand.FlopActionsString.Length <= 1)
            {
                return;
            }

            Interlocked.Increment(ref Denom);

            // Success requires the flop actions to begin with "RC"; any other sequence still
            // counts in the denominator as a miss.
            if (!playerhand.FlopActionsString.StartsWith("RC"))
                return;

            Interlocked.Increment(ref Numer);
        }

        #region Header Related Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RC-vsF-CBet";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RC-vsF-CBet/rc-vsf-cbet/raise-call vsflop cbet/raise call vsflop cbet";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Raise-Call vsFlopCBet"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0040.0060"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Raise-Call vsFlopCBet"; }
        }
        #endregion

        #region MouseOverText Related Properties
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Raise-Call vsFlopCBet"; }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Denom > 0) ? ((decimal)Numer * 1.0m) / Denom : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Denom; }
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
            // The new instance starts with both counters at zero.
            return new StatRaiseCallVsFlopCBet();
        }
        #endregion
    }
}
#pragma warning restore 1591
