/*
 * Holds one player's postflop street data from an HM3 hand on top of HmStreet, using its Check,
 * Bet, Fold and ActionString members. Most flags compare SituationID or ContinuationBetSituationID
 * against fixed codes. DonkBetPossible and DidDonkBet combine these with prior-street facts that
 * the caller must supply.
 */
using System;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    public class HmPostflopStreet : HmStreet
    {
        /// <summary>
        /// The actions byte defaults to 255 and is passed unchanged to HmStreet.
        /// </summary>
        public HmPostflopStreet(byte actions = 255)
            : base(actions)
        {
        }

        public byte ContinuationBetSituationID;
        public long CallAmountInCents;
        public long BetAmountInCents;
        public long RaiseAmountInCents;
        public string StringValues;
        /// <summary>
        /// BetPlusRaise excludes calls, while SpentInCents adds them: call 100 plus raise 300 gives
        /// BetPlusRaise 300 and Spent 400.
        /// </summary>
        public long BetPlusRaiseAmountInCents => RaiseAmountInCents + BetAmountInCents;
        public bool CalledContinuationBet => ContinuationBetSituationID == 4;

        public bool DonkBet => SituationID == 5;

        public bool FacingBetAndRaise => SituationID == 3;

        public bool FacingBetAndRaiseWithCallers => SituationID == 4;

        public bool FacingCheckRaise => SituationID == 1;

        public bool FacingDonkBet => SituationID == 2;
        public bool FacingSingleBet => SituationID == 6;

        /// <summary>
        /// True only for SituationID 0 or 5, and then only if the player checked, bet or folded;
        /// other ids give false whatever the action.
        /// </summary>
        public bool FacingUnOpened
        {
            get
            {
                if (SituationID != 5 && SituationID != 0)
                    return false;
                if (Check || Bet)
                    return true;
                return Fold;
            }
        }

        public bool FoldedToContinuationBet => ContinuationBetSituationID == 3;
        /// <summary>
        /// Heads-up preflop, the button is in position; otherwise the player whose Relativeposition
        /// equals NumberOfPlayers is, so position 3 of 3 gives true.
        /// </summary>
        public bool InPosition
        {
            get
            {
                if (NumberOfPlayersPreflop == 2)
                    return IsButton;

                return Relativeposition == NumberOfPlayers;
            }
        }

        public bool OpponentCheckedCBetOpportunityInPosition => ContinuationBetSituationID == 6;
        public bool OpponentCheckedCBetOpportunityOutOfPosition => ContinuationBetSituationID == 7;
        public bool OutOfPosition => !InPosition;
        public bool RaisedContinuationBet => ContinuationBetSituationID == 5;
        public long SpentInCents => CallAmountInCents + RaiseAmountInCents + BetAmountInCents;
        /// <summary>
        /// Each access splits again into a new array; a null StringValues throws.
        /// </summary>
        public string[] StringValueSplits => StringValues.Split('~');

        public bool WasBet
        {
            get
            {
                if (FacingBetAndRaiseWithCallers || FacingBetAndRaise || FacingDonkBet || FacingSingleBet)
                    return true;
                // Beyond the situation ids, a check followed by another action (XC, XF, XR) also
                // counts as having faced a bet: only a bet after the check lets the player act
                // again.
                if (!ActionString.StartsWith("X"))
                    return false;
                // "X" alone gives false, while "XC" has length 2 and gives true.
                return ActionString.Length > 1;
            }
        }

        public short Relativeposition;

        public byte NumberOfPlayers;

        public byte SituationID;

        public byte MadeHandValue;

        public byte FlushDrawValue;

        public byte StraightDrawValue;

        public byte EquityVsRandom;

        public byte NumberOfPlayersPreflop;

        public bool IsButton;

        /// <summary>
        /// Calling the prior aggressor is required first; SituationID 5 then returns true even
        /// after an all-in, while other cases need no all-in, an unopened street and no
        /// ContinuationBetSituationID 7.
        /// </summary>
        public bool DonkBetPossible(bool wentAllInPriorStreet, bool calledPriorStreetAggressor)
        {
            if (!calledPriorStreetAggressor)
                return false;

            if (DonkBet)
                return true;

            if (wentAllInPriorStreet || !FacingUnOpened)
                return false;

            return !OpponentCheckedCBetOpportunityOutOfPosition;
        }

        public bool DidDonkBet(bool wentAllInPriorStreet, bool calledPriorStreetAggressor)
        {
            // SituationID 5 counts as a donk bet even when calledPriorStreetAggressor is false,
            // which DonkBetPossible alone would reject.
            if (SituationID == 5)
                return true;

            if (!DonkBetPossible(wentAllInPriorStreet, calledPriorStreetAggressor))
                return false;

            // When a donk bet was possible, an actual Bet decides the result.
            return Bet;
        }
    }
}
