/*
 * Computes six rates of how often a player who checked on a street then called or folded against a
 * continuation bet, each limited to one kind of preflop pot judged from the hand's preflop flags
 * and action string. Hands arrive one at a time through ProcessPlayerHand, which returns early
 * unless the street filter and the pot filter pass. It then adds one to a hand counter when the
 * player folded, called or raised against the bet, and to a second counter for the single response
 * being measured. Both counters are bumped with Interlocked.Increment; Value divides them as a
 * decimal fraction and Denominator exposes the hand count. Clone returns an empty instance of the
 * same class, not a copy of the counts.
 */
using LeakBuster;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;

namespace SelvoLio.HM3
{
        #region CheckCall_vCBetTP_OOP
    /// <summary>
    /// Rate at which a player who checked the turn calls the turn continuation bet, in pots where a
    /// three-bet was faced or made, or where the player could three-bet and the preflop action
    /// string is exactly "C".
    /// </summary>
    public class StatCheckCallVsTurnCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Hands that passed both filters and where the player folded, called or raised against the
        /// turn bet; it is the divisor in Value.
        /// </summary>
        int handcnt;
        /// <summary>
        /// Hands where the player called; a call also bumps handcnt first, so this never exceeds
        /// handcnt.
        /// </summary>
        int callcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Street filter: the player must face a turn continuation bet, have checked the turn,
            // and have a turn action string of at least two characters, so a single recorded turn
            // action is rejected.
            if (!playerhand.FacingTurnContinuationBet || playerhand.CheckTurn == false || 
                playerhand.TurnActionsString.Length <= 1)
                return;

            // Read as its complement, the hand is kept when the player faced a preflop three-bet,
            // made one, or had CouldThreeBet set with a preflop string of exactly "C".
            // CouldThreeBet with "C" passes, while CouldThreeBet with "CC" returns here. Four-bet
            // pots are not excluded by this class.
            if (playerhand.FacingPreFlopThreeBet == false && playerhand.DidThreeBet == false && (playerhand.CouldThreeBet==false || playerhand.PreFlopActionsString != "C"))
                return;

            // A hand that passes the filters but has none of the three response flags set lands in
            // neither counter.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                Interlocked.Increment(ref handcnt);

            // Only calls feed the numerator; folds and raises only enlarge handcnt.
            if (playerhand.CalledTurnContinuationBet == false)
                return;

            Interlocked.Increment(ref callcnt);
        }

        public override string Header { get { return "Chk/Call vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Call vs CB Hands Value"; } }

        /// <summary>
        /// UserStatname and both mouse-over texts return the same string.
        /// </summary>
        public override string UserStatname { get { return "Check Call vs C-Bet (Raised Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        /// <summary>
        /// All six classes return "A" here, so this key alone does not order them.
        /// </summary>
        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Call vs C-Bet (Raised Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Call vs C-Bet (Raised Pots OOP)"; }
        }


        public override object Value
        {
            // Casting to decimal before dividing keeps the fraction: 3 calls in 8 hands gives
            // 0.375 instead of the integer result 0. With no counted hands it returns
            // decimal.MinValue rather than dividing by zero.
            get { return handcnt > 0 ? ((decimal)callcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            // Percentage is the declared type, while Value itself stays a fraction between 0 and
            // 1.
            get { return StatDataTypes.Percentage; }
        }

 
        public override object Clone()
        {
            // A clone starts with both counters at 0, so its Value is decimal.MinValue until it
            // processes hands of its own.
            return new StatCheckCallVsTurnCBetThreeBetPotOOP();
        }
    }
    #endregion


    #region CheckFold_vCBetFP_OOP
    /// <summary>
    /// Rate at which a player who checked the flop folds to the flop continuation bet in four-bet
    /// pots.
    /// </summary>
    public class StatCheckFoldVsFlopCBetFourBetPotOOP : StatBase
    {
        int handcnt;
        int foldcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop == false || 
                playerhand.FlopActionsString.Length <= 1)
                return;

            // Kept when the player faced or made a preflop four-bet, or when the preflop action
            // string is longer than two characters; a three-character string passes even with both
            // four-bet flags false.
            if (playerhand.FacingPreFlopFourBet == false && playerhand.DidFourBet == false && playerhand.PreFlopActionsString.Length<=2)
                return;

            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref handcnt);

            // Folds form the numerator here; calls and raises only count toward handcnt.
            if (playerhand.FoldedToFlopContinuationBet == false)
                return;

            Interlocked.Increment(ref foldcnt);
        }

        public override string Header { get { return "Chk/Fold vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Fold vs CB Hands Value"; } }

        /// <summary>
        /// These labels are identical to those of the river four-bet class, so only the type tells
        /// the two apart.
        /// </summary>
        public override string UserStatname { get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; }
        }


        public override object Value
        {
            // Two folds in five counted hands gives 0.4.
            get { return handcnt > 0 ? ((decimal)foldcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }


        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetFourBetPotOOP();
        }
    }
    #endregion


    #region CheckFold_vCBetFP_OOPSRP
    /// <summary>
    /// Fold rate against a flop continuation bet in raised pots that are neither four-bet nor
    /// three-bet pots.
    /// </summary>
    public class StatCheckFoldVsFlopCBetRaisedPotOOP : StatBase
    {
        int handcnt;
        int foldcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The earlier terms already return on either four-bet flag, so by the last clause both
            // four-bet tests are false and it reduces to FirstThreeBetPlayerName differing from
            // string.Empty. Kept hands therefore have no four-bet, a preflop string of at most two
            // characters and an empty three-bettor name.
            if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop == false || 
                playerhand.FlopActionsString.Length <= 1 || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length>2 || 
                (playerhand.FirstThreeBetPlayerName != string.Empty && playerhand.FacingPreFlopFourBet == false && playerhand.DidFourBet == false))
                return;

            // Same counting as the other fold classes: any of the three responses adds to the
            // denominator.
            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref handcnt);

            if (playerhand.FoldedToFlopContinuationBet == false)
                return;

            Interlocked.Increment(ref foldcnt);
        }

        public override string Header { get { return "Chk/Fold vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Fold vs CB Hands Value"; } }

        public override string UserStatname { get { return "Check Fold vs C-Bet (Raised Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Fold vs C-Bet (Raised Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Fold vs C-Bet (Raised Pots OOP)"; }
        }


        public override object Value
        {
            // Zero folds in four hands gives 0, which differs from the decimal.MinValue returned
            // when no hand was counted.
            get { return handcnt > 0 ? ((decimal)foldcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }


        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetRaisedPotOOP();
        }
    }
    #endregion


    #region CheckFold_vCBetFP_OOP3B
    /// <summary>
    /// Fold rate against a flop continuation bet in three-bet pots, using the flop check filter of
    /// the raised-pot class but the opposite three-bettor test.
    /// </summary>
    public class StatCheckFoldVsFlopCBetThreeBetPotOOP : StatBase
    {
        int handcnt;
        int foldcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Keeps a hand only when no four-bet was faced or made, the preflop string has at most
            // two characters and FirstThreeBetPlayerName is not string.Empty.
            if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop == false || 
                playerhand.FlopActionsString.Length <= 1 || playerhand.FacingPreFlopFourBet || 
                playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || 
                playerhand.FirstThreeBetPlayerName == string.Empty || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet)
                return;

            // This class and the flop raised-pot class split the no-four-bet flop hands on whether
            // FirstThreeBetPlayerName equals string.Empty, so one hand is counted by at most one
            // of them.
            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                Interlocked.Increment(ref handcnt);

            if (playerhand.FoldedToFlopContinuationBet == false)
                return;

            Interlocked.Increment(ref foldcnt);
        }

        public override string Header { get { return "Chk/Fold vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Fold vs CB Hands Value"; } }

        public override string UserStatname { get { return "Check Fold vs C-Bet (3Bet Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Fold vs C-Bet (3Bet Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Fold vs C-Bet (3Bet Pots OOP)"; }
        }


        public override object Value
        {
            // One fold in two hands gives 0.5.
            get { return handcnt > 0 ? ((decimal)foldcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }


        public override object Clone()
        {
            return new StatCheckFoldVsFlopCBetThreeBetPotOOP();
        }
    }
    #endregion


    #region CheckFold_vCBetRP_OOP
    /// <summary>
    /// River version of the flop four-bet class, with street and pot tests merged into one
    /// condition.
    /// </summary>
    public class StatCheckFoldVsRiverCBetFourBetPotOOP : StatBase
    {
        int handcnt;
        int foldcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Because && binds tighter than ||, the last line forms one term: it returns when
            // neither four-bet flag is set and the preflop string has at most two characters, the
            // same pot test as the flop four-bet class.
            if (!playerhand.FacingRiverContinuationBet || playerhand.CheckRiver == false || 
                playerhand.RiverActionsString.Length <= 1 || 
                playerhand.FacingPreFlopFourBet == false && playerhand.DidFourBet == false && playerhand.PreFlopActionsString.Length<=2 )
                return;

            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
                Interlocked.Increment(ref handcnt);

            if (playerhand.FoldedToRiverContinuationBet == false)
                return;

            Interlocked.Increment(ref foldcnt);
        }

        public override string Header { get { return "Chk/Fold vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Fold vs CB Hands Value"; } }

        public override string UserStatname { get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Fold vs C-Bet (4Bet Pots OOP)"; }
        }


        public override object Value
        {
            // One fold in three hands gives about 0.333.
            get { return handcnt > 0 ? ((decimal)foldcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }


        public override object Clone()
        {
            return new StatCheckFoldVsRiverCBetFourBetPotOOP();
        }
    }
    #endregion


    #region CheckFold_vCBetRP_OOPSRP
    /// <summary>
    /// Fold rate against a river continuation bet in raised pots, defined by excluding four-bet and
    /// three-bet hands.
    /// </summary>
    public class StatCheckFoldVsRiverCBetRaisedPotOOP : StatBase
    {
        int handcnt;
        int foldcnt;

        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Returns on either four-bet flag, a preflop string over two characters, or the
            // three-bet test used by the turn check-call class, so a hand that counts there as a
            // three-bet pot is always rejected here.
            if (!playerhand.FacingRiverContinuationBet || playerhand.CheckRiver == false || 
                playerhand.RiverActionsString.Length <= 1 || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet == true || playerhand.PreFlopActionsString.Length>2 ||
                (playerhand.FacingPreFlopThreeBet == true || playerhand.DidThreeBet == true || 
                ((playerhand.CouldThreeBet == true ) && playerhand.PreFlopActionsString == "C")))
                return;

            // A river check that is followed by a fold, call or raise against the bet is what
            // enters the sample.
            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
                Interlocked.Increment(ref handcnt);

            if (playerhand.FoldedToRiverContinuationBet == false)
                return;

            Interlocked.Increment(ref foldcnt);
        }

        public override string Header { get { return "Chk/Fold vs CB Hands"; } }

        public override string SearchTerms { get { return "Chk/Fold vs CB Hands Value"; } }

        public override string UserStatname { get { return "Check Fold vs C-Bet (Raised Pots OOP)"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1 { get { return "A"; } }

        public override string HeaderMouseOverText
        {
            get { return "Check Fold vs C-Bet (Raised Pots OOP)"; }
        }
        public override string MouseOverText
        {
            get { return "Check Fold vs C-Bet (Raised Pots OOP)"; }
        }


        public override object Value
        {
            // Five folds in twenty hands gives 0.25.
            get { return handcnt > 0 ? ((decimal)foldcnt * 1.0m) / handcnt : decimal.MinValue; }
        }



        public override object Denominator
        {
            get { return handcnt; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }


        /// <summary>
        /// The returned instance shares no counts with this one.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckFoldVsRiverCBetRaisedPotOOP();
        }
    }
    #endregion
}
