/*
 * Measures how often a player bets the turn in hands where a flop continuation bet was possible
 * but not made, and the flop action string was exactly "X". ProcessPlayerHand runs each hand
 * through a chain of early-return filters. A hand that passes them all raises m_denom, and it also
 * raises m_num when the turn was bet. Value, MouseOverText and Denominator read the two counters,
 * and the remaining getters return fixed labels. Since m_num is raised only after m_denom in the
 * same call, it never exceeds it.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBet : StatBase
    {
        /// <summary>
        /// Hands passing every filter; zero means Value has no data to report.
        /// </summary>
        private int m_denom = 0;
        /// <summary>
        /// Filtered hands in which BetTurn was true.
        /// </summary>
        private int m_num = 0;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Saw turn
            if(!playerhand.SawTurn)
            {
                return;
            }

            // Hands where no flop continuation bet was possible are dropped before the other flop
            // tests run.
            if(!playerhand.FlopContinuationBetPossible)
            {
                return;
            }

            // If a flop cbet was made, exit
            if(playerhand.FlopContinuationBetMade)
            {
                return;
            }

            // The whole flop action string must equal "X" exactly; any longer or different
            // sequence excludes the hand.
            if (playerhand.FlopActionsString != "X")
            {
                return;
            }

            // An empty turn action string is allowed along with a single "X" or a turn bet; any
            // other turn sequence excludes the hand.
            if ((playerhand.TurnActionsString != "" ) && (playerhand.TurnActionsString != "X") && !playerhand.BetTurn)
            {
                return;
            }

            // Reached with a turn string of "" or "X", or with any string when BetTurn is true.
            // For example, turn "X" with no turn bet adds to the denominator only.
            Interlocked.Increment(ref m_denom);
            
            // A hand that passed the filters without a turn bet stays counted as a chance but not
            // as a bet.
            if (!playerhand.BetTurn)
            {
                return;
            }

            Interlocked.Increment(ref m_num);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "DFilt TurnCBet"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnCBetFilt"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Double Check Turn C-Bet%"; }
        }
        
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "14"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Double-Checked Turn Continuation Bet Percentage"; }
        }

        public override string MouseOverText
        {
            // Formatting of the count pair is left to the base-class helper
            // BuildMouseOverPercString.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.BuildMouseOverPercString( this.m_num, this.m_denom); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                if (m_denom > 0)
                {
                    // For example 2 turn bets out of 5 filtered hands gives 0.4.
                    return (decimal)this.m_num * 1.0m / (decimal)this.m_denom;
                }
                else
                {
                    // decimal.MinValue marks an empty sample instead of a division by zero.
                    return decimal.MinValue;
                }
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_denom; }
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
            // Returns a new instance with zero counts; the counters are not copied.
            return new StatDelayedTurnCBet();
        }
    }
}
