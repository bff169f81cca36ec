/*
 * Counts hands in which hero attempted a steal from the cutoff, button or small blind and then
 * faced more preflop action. Of those hands, it counts the ones whose second preflop action is a
 * call, and reports the share of calls. ProcessPlayerHand is the only method that updates the two
 * counters. It filters by steal situation, action length and position before incrementing. Value
 * divides the counts, MouseOverText formats them, and the other properties are constants.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCallvsResteal : StatBase
    {
        /// <summary>
        /// Hands with a steal made from an accepted position and at least two preflop actions.
        /// </summary>
        int _denominatorValue;
        /// <summary>
        /// The subset of those hands whose second preflop character is 'C'.
        /// </summary>
        int _numeratorValue;

        /////////////////////////////////////////////////////////////////////////

        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override void ProcessPlayerHand ( HM3PlayerHand playerhand )
        {
            // Only hands whose steal situation is StealPossibleAndMade are considered.
            if ( playerhand.StealSituation != StealSituationType.StealPossibleAndMade )
                return;

            // At least two preflop actions are required. This also keeps the index [1] read
            // further down within the string.
            if ( playerhand.PreFlopActionsString.Length <= 1 )
                return;

            // The nested checks keep only Cutoff, Button or SmallBlind; any other position
            // returns.
            if ( playerhand.Position != PositionType.Cutoff )
            {
                if ( playerhand.Position != PositionType.Button )
                {
                    if ( playerhand.Position != PositionType.SmallBlind )
                        return;
                }
            }

            // Atomic increment, so hands may be processed concurrently against one instance.
            Interlocked.Increment ( ref _denominatorValue );

            // The hand is counted as a call only when the second preflop action is "C".
            if ( playerhand.PreFlopActionsString[1] == 'C' )
                Interlocked.Increment ( ref _numeratorValue );
        }

        /////////////////////////////////////////////////////////////////////////
        public override string Header
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs Resteal"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string HeaderMouseOverText
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "The number of hands in which Hero Calls a Resteal"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string MouseOverText
        {
            // Built from the live counters on every read, so the text changes as hands are
            // processed.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Hands in which Hero Calls a Resteal: " + _denominatorValue + " | Total: " + _numeratorValue; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Value
        {
            // For example, 2 calls in 8 qualifying hands gives 0.25. With no qualifying hands it
            // returns decimal.MinValue rather than dividing by zero.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return ( _denominatorValue > 0 ) ? ( ( ( decimal ) _numeratorValue * 1.0M ) / ( decimal ) _denominatorValue ) : decimal.MinValue; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Denominator
        {
            // The raw sample size behind Value, boxed as an int.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return _denominatorValue; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatCategories Category
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatCategories.Steal; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatAggregators Aggregator
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatAggregators.Average; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatDataTypes DataType
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatDataTypes.Percentage; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string SearchTerms
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs Stl"; }
        }

        /////////////////////////////////////////////////////////////////////////
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override object Clone ( )
        {
            // Returns an empty stat with zeroed counters; no counts are copied.
            return new StatCallvsResteal ( );
        }
    }
}
