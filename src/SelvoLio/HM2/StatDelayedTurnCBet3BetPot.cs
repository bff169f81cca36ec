/*
 * Applies the delayed-turn-bet measure only to pots where the player three-bet or four-bet
 * preflop. ProcessPlayerHand first requires a seen turn, a possible but unmade flop continuation
 * bet, a flop action string of exactly "X" and an accepted turn action. It then requires
 * DidThreeBet or DidFourBet before raising m_denom, and raises m_num when BetTurn is set. The
 * getters derive a ratio and a count string from the two counters. m_num never exceeds m_denom
 * because it is raised only after m_denom in the same call.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBet3BetPot : StatBase
    {
        /// <summary>
        /// Hands passing all action filters and the three- or four-bet requirement.
        /// </summary>
        private int m_denom = 0;
        /// <summary>
        /// Those filtered hands in which the player bet the turn.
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

            // Without a possible flop continuation bet, the hand is excluded before any action
            // strings are checked.
            if(!playerhand.FlopContinuationBetPossible)
            {
                return;
            }

            // If a flop cbet was made, exit
            if(playerhand.FlopContinuationBetMade)
            {
                return;
            }

            // Only a flop action string exactly equal to "X" passes; every other string returns.
            if (playerhand.FlopActionsString != "X")
            {
                return;
            }

            // An empty turn string is accepted along with a single "X" or a turn bet; any other
            // turn action excludes the hand.
            if ((playerhand.TurnActionsString != "" ) && (playerhand.TurnActionsString != "X") && !playerhand.BetTurn)
            {
                return;
            }

            // A hand passes if either flag is true; a hand with neither is excluded after the
            // action filters.
            if ((!playerhand.DidThreeBet) && (!playerhand.DidFourBet))
            {
                return;
            }

            // Reached only for raised pots that pass every earlier filter, e.g. a three-bet pot
            // with flop "X" and turn "X".
            Interlocked.Increment(ref m_denom);
            
            if (!playerhand.BetTurn)
            {
                return;
            }

            Interlocked.Increment(ref m_num);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "DFilt TurnCBet 3bet pot"; }
        }

        /// <summary>
        /// Returns the same search term as StatDelayedTurnCBet, so a search on it matches both
        /// stats.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnCBetFilt"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Double Check Turn C-Bet% - 3+ bet pot"; }
        }
        
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "15"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Double-Checked Turn Continuation Bet Percentage- 3-6+ bet pots"; }
        }

        public override string MouseOverText
        {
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
                    // For example 3 turn bets out of 4 qualifying pots gives 0.75.
                    return (decimal)this.m_num * 1.0m / (decimal)this.m_denom;
                }
                else
                {
                    // With no qualifying pots the getter returns decimal.MinValue instead of
                    // dividing by zero.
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
            // Creates a fresh instance with counters at zero.
            return new StatDelayedTurnCBet3BetPot();
        }
    }
}
