/*
 * Builds a postflop raise frequency from the player hands passed to ProcessPlayerHand. On the
 * flop, turn and river, a street the player saw while facing a bet adds one to Denom when the
 * stack-size flags still allow a raise. A raise facing that bet adds one to Numer. The counters
 * are changed only through Interlocked increments, so concurrent calls on one instance do not lose
 * counts. Value turns the two counters into a fraction, and Clone hands out a new instance whose
 * counters start at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

#pragma warning disable 1591
namespace SelvoLio.HM2
{
    public class StatPostflopRaise : StatBase
    {
        #region Declarations and Constructors
        /// <summary>
        /// Number of raise opportunities across all hands; each street adds at most one, so a
        /// single hand adds at most three.
        /// </summary>
        int Denom;
        /// <summary>
        /// Number of streets with a raise facing a bet; it is checked apart from the stack-size
        /// flags, so it does not depend on whether that street added to Denom.
        /// </summary>
        int Numer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPostflopRaise() : base() { }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // On the flop, position picks which stack flag applies: in position uses the
            // first-raise flag, out of position the second-raise flag. The two tests exclude each
            // other, so the flop adds at most one to Denom.
            if (playerhand.SawFlop && playerhand.FlopFacingBet)
            {
                if (playerhand.InPositionOnFlop && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);
                if (!playerhand.InPositionOnFlop && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);

                if (playerhand.FlopFacingBetRaise)
                    Interlocked.Increment(ref Numer);
            }

            if (playerhand.SawTurn && playerhand.TurnFacingBet)
            {
                // On the turn the choice turns on whether the player checked: after a check the
                // second-raise flag is consulted, otherwise the first-raise flag; again only one
                // branch can run.
                if (playerhand.CheckTurn && !playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);
                if (!playerhand.CheckTurn && !playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);

                if (playerhand.TurnFacingBetRaise)
                    Interlocked.Increment(ref Numer);
            }

            if (playerhand.SawRiver && playerhand.RiverFacingBet)
            {
                // The river follows the turn rule. Example: a hand facing bets on flop and turn
                // with raises possible, raising only on the flop, adds 2 to Denom and 1 to Numer.
                if (playerhand.CheckRiver && !playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);
                if (!playerhand.CheckRiver && !playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
                    Interlocked.Increment(ref Denom);

                if (playerhand.RiverFacingBetRaise)
                    Interlocked.Increment(ref Numer);
            }
        }

        #region Header Related Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR/PFr/pfr";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.PostflopOverall; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0020.0040.00002"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Postflop Raise %"; }
        }
        #endregion

        #region MouseOverText Related Properties
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: Numer 3 and Denom 12 give 0.25, a fraction rather than a value times
                // 100. decimal.MinValue is returned while Denom is still 0, which also avoids
                // dividing by zero.
                return (Denom > 0) ? ((decimal)Numer * 1.0m) / Denom : decimal.MinValue;
            }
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
            // The new instance starts with both counters at zero; nothing from this one is carried
            // over.
            return new StatPostflopRaise();
        }
        #endregion
    }
}
#pragma warning restore 1591
