/*
 * Measures how often the big blind, facing a steal first raised from the button, answered with an
 * action string starting with "c", as a ratio of those hands to all such chances.
 * ProcessPlayerHand applies three filters in turn, counts the chance, then checks the first
 * preflop action. Value, Denominator and MouseOverText read the two counters, and the other
 * properties are fixed labels. The CO and SB variants differ only in the raiser position they
 * accept, so a hand can count toward at most one of the three.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatCallStealInBBFromBTN : StatBase
    {
        /// <summary>
        /// Numerator: chances whose preflop action string begins with "c".
        /// </summary>
        private int _zaehler;
        /// <summary>
        /// Denominator: big-blind hands that faced a steal whose first raiser was on the button.
        /// </summary>
        private int _nenner;

        /// <summary>
        /// The raiser test compares FirstRaiserPositionType with PositionType.Button cast to short,
        /// so both sides are compared as numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Falls der Spieler nicht die BB ist, dann breche hier ab
            if (playerhand.Position != PositionType.BigBlind)
                return;
            // Falls der Spieler von keinem Steal bedroht wurde, breche hier ab
            if (!playerhand.FacingSteal)
                return;
            // Falls der Steal nicht vom BTN war, auch abbrechen
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Button)
                return;
            // Wenn es soweit gekommen ist, dann ist der Nenner schon mal sicher ...
            Interlocked.Increment(ref _nenner);
            // Ist die gescriptete Aktion eingetragen worden?
            if (!playerhand.PreflopActionsString.StartsWith("c"))
                return;
            // The check is case-sensitive and looks at the first character only: "cf" counts,
            // while "f", "rc" or an empty string leave the hand in the denominator alone.
            Interlocked.Increment(ref _zaehler);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C. Steal BB-BTN"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C. Steal BB from BTN"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                    // Built on every read from the counters as they stand at that moment.
                    return "Steal Defend stats as BB \n" +
                    " In order to choose a song: BB defended " + _zaehler.ToString() +
                    " times of " + _nenner.ToString();

            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 6 defends out of 10 button steals gives 0.6m; with no steals faced
                // decimal.MinValue is returned instead of dividing by zero.
                return _nenner > 0
                    ? (decimal)_zaehler * 1.0m / (decimal)_nenner
                    : decimal.MinValue;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nenner; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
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
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "steal bb sbv "; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with both counters at zero; collected counts are not copied.
            return new StatCallStealInBBFromBTN();
        }
    }
}
