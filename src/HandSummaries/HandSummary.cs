/*
 * Wraps one hand record for display. The constructor converts hole cards, board cards, EV
 * difference, position, preflop situation and all-in street into display values once. The other
 * properties read straight through to the wrapped hand on each access. Card numbers are decoded
 * with the rank index as the remainder and the suit index as the quotient of the number divided by
 * Strings.Ranks.Length.
 */
using SelvoLio;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using PositionMapping;
using Replayer;

namespace HandSummaries
{
    class HandSummary : BindableBase
    {
        private readonly ILeakBusterHand _hand;
        private readonly string _cards;
        private readonly string _flop;
        private readonly string _turn;
        private readonly string _river;
        private readonly decimal _evDiff;
        private readonly string _position;
        private readonly string _facingPreflop;
        private readonly string _allInStreet;

        public HandSummary(ILeakBusterHand x)
        {
            _hand = x;
            // A null hole-card array shows as empty, and each board street shows as empty when its
            // Happened flag is false.
            _cards = x.HoleCardsAsIntArray == null ? string.Empty : HandAsString(x.HoleCardsAsIntArray.Select(Convert.ToInt32));
            _flop = x.FlopHappened ? HandAsString(x.FlopCardsAsIntArray.Select(Convert.ToInt32)) : string.Empty;
            _turn = x.TurnHappened ? CardAsString(x.TurnCard) : string.Empty;
            _river = x.RiverHappened ? CardAsString(x.RiverCard) : string.Empty;
            // Converting to decimal before dividing keeps the cents, so 1250 becomes 12.50.
            _evDiff = (decimal)x.EVDifferenceInCents / 100;
            _position = PositionParser.ToPosition(x.Position).ToString();
            _facingPreflop = PreflopActionLabels.PreflopActionLabelLookup.GetLabel(x.PreflopActionFacingPlayer);
            // Zero or a negative value shows no all-in street; otherwise the StreetWentAllIn value
            // is shown as text.
            _allInStreet = x.StreetWentAllInAsInt <= 0
                              ? string.Empty
                              : x.StreetWentAllIn.ToString();
        }

        public ILeakBusterHand Hand
        {
            get { return _hand; }
        }
        public DateTime Timestamp
        {
            get { return Hand.HandTimestamp; }
        }
        public string Stake
        {
            get { return Hand.StakesString; }
        }
        public string Cards
        {
            get { return _cards; }
        }
        public string PreflopActions
        {
            get { return Hand.PreflopActionsString; }
        }
        public string Flop
        {
            get { return _flop; }
        }
        public string FlopActions
        {
            get { return Hand.FlopActionsString; }
        }
        public string Turn
        {
            get { return _turn; }
        }
        public string TurnActions
        {
            get { return Hand.TurnActionsString; }
        }
        public string River
        {
            get { return _river; }
        }
        public string RiverActions
        {
            get { return Hand.RiverActionsString; }
        }
        public decimal NetWon
        {
            get { return Hand.NetAmountWon; }
        }
        public decimal BBs
        {
            get { return Hand.NetBigBlindsWon; }
        }
        public decimal EVDiff
        {
            get { return _evDiff; }
        }
        public string Position
        {
            get { return _position; }
        }
        public string FacingPreflop
        {
            get { return _facingPreflop; }
        }
        public string AllIn
        {
            get { return _allInStreet; }
        }

        /// <summary>
        /// A negative card gives an empty string. Otherwise it gives a rank character followed by a
        /// suit character. For example, with 13 ranks, card 27 gives rank index 1 and suit index 2.
        /// The card must be below Ranks.Length times Suits.Length for the suit lookup to stay in
        /// range.
        /// </summary>
        private static string CardAsString(int card)
        {
            if (card < 0)
            {
                return string.Empty;
            }

            var r = card % Strings.Ranks.Length;
            var s = card / Strings.Ranks.Length;

            return new string(new[] { Strings.Ranks[r], Strings.Suits[s] });
        }

        /// <summary>
        /// Joins the two-character text of each card with no separator; negative cards add nothing.
        /// </summary>
        private static string HandAsString(IEnumerable<int> cards)
        {
            return string.Join(string.Empty, cards.Select(CardAsString));
        }

        private static string HandAsString(params int[] cards)
        {
            // The cast makes this call bind to the IEnumerable overload; passing the array
            // directly would bind back to this params overload and recurse.
            return HandAsString((IEnumerable<int>)cards);
        }

    }
}
