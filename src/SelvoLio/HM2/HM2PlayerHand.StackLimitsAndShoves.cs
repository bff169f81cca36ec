/*
 * Turns one player's hand record into display values: the street of the all-in, a cached
 * semicolon-joined action line, the board card text and EV conversions. It also decodes three
 * integer fields (preflopSituationalBitmask, postflopSituationalBitmask and
 * facingOpenShoveBitmask) into flags saying which raises stack sizes ruled out and what kind of
 * open shove the hand faced. Postflop and shove flags go through helpers that take bits off from
 * the largest down, so several can be true together. Preflop flags compare the whole value, so at
 * most one of them holds.
 */
using System;
using SelvoLio;
using SelvoLio.HM2;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : IHM2PlayerHand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public string StreetWentAllInString() 
        {
            // Any StreetType value other than these four falls out of the switch and yields an
            // empty string.
            switch (StreetWentAllIn)
            {
                case StreetType.Preflop:
                    return "Preflop";
                case StreetType.Flop:
                    return "Flop";
                case StreetType.Turn:
                    return "Turn";
                case StreetType.River:
                    return "River";
            }
            return string.Empty;
        }

        /// <summary>
        /// Built on the first read while actionsLine is empty: each non-empty street string gets a
        /// trailing ";", so "R" and "B" give "R;B;". The result stays cached until the setter
        /// replaces it. If all four strings are empty it stays empty and is rebuilt on every read.
        /// </summary>
        public string Line { [MethodImpl(MethodImplOptions.NoInlining)] get { if (actionsLine == string.Empty) { if (PreflopActionsString != string.Empty) { actionsLine = PreflopActionsString + ";"; } if (FlopActionsString != string.Empty) { actionsLine = actionsLine + FlopActionsString + ";"; } if (TurnActionsString != string.Empty) { actionsLine = actionsLine + TurnActionsString + ";"; } if (RiverActionsString != string.Empty) { actionsLine = actionsLine + RiverActionsString + ";"; } if (actionsLine.Length > 0) { actionsLine = actionsLine.TrimEnd(new char[] { ',' }); } }return actionsLine; } [MethodImpl(MethodImplOptions.NoInlining)] set { actionsLine = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal GetNetBigBlindsWon() { return NetBigBlindsWon; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal EVDifferenceInDollars() { return ((decimal)EVDifferenceInCents / 100.0m); }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public string DescriptionText()
        {
            // The description text is just the VPIP/PFR text from GetVpipPfrText.
            return GetVpipPfrText();
        }

        public string BoardCards 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string boardcards = string.Empty;
                // A null flop array means there is no board, so the result is empty and any turn
                // or river value is ignored.
                if (FlopCardsAsIntArray == null) return boardcards;
                boardcards = ConvertShortArrayCardsToString(FlopCardsAsIntArray);
                // -1 marks a turn or river card that was not dealt; a single card is wrapped in an
                // array so the same converter can be reused.
                if (TurnCard != -1) boardcards += ConvertShortArrayCardsToString(new short[] { TurnCard });
                if (RiverCard != -1) boardcards += ConvertShortArrayCardsToString(new short[] { RiverCard });
                return boardcards;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ConvertShortArrayCardsToString(short[] cards)
        {
            string retStr = string.Empty;
            // Each value becomes a Card, and their ToString outputs are joined with no separator;
            // an empty array gives an empty string.
            foreach (short cardValue in cards)
            {
                Card card = new Card((int)cardValue);
                retStr += card.ToString();
            }
            return retStr;
        }
        /// <summary>
        /// These flags compare the whole mask with one value, so at most one is true. A combined
        /// value such as 3 makes all five false.
        /// </summary>
        public bool NoPFRPossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get {return (preflopSituationalBitmask == 1); } }
        public bool No3BetPossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return (preflopSituationalBitmask == 2); } }
        public bool No4BetPossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return (preflopSituationalBitmask == 4); } }
        public bool No5BetPossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return (preflopSituationalBitmask == 8); } }
        public bool No6BetPossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return (preflopSituationalBitmask == 16); } }

        /// <summary>
        /// The six postflop flags are distinct powers of two: flop first and second are 1 and 2,
        /// turn 4 and 8, river 16 and 32.
        /// </summary>
        public bool NoFlopFirstRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(1); } }
        public bool NoFlopSecondRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(2); } }
        public bool NoTurnFirstRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(4); } }
        public bool NoTurnSecondRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(8); } }
        public bool NoRiverFirstRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(16); } }
        public bool NoRiverSecondRaisePossibleDueToStackSizes { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsPostflopRaiseFlagSet(32); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsPostflopRaiseFlagSet(int whichOne)
        {
            bool retVal = false;

            // The remaining value is checked against each bit from highest to lowest and the bit
            // is subtracted when present. For mask 20: 16 is found and leaves 4, then 4 is found,
            // so flags 16 and 4 are true and the others false.
            int curInt = postflopSituationalBitmask;
            if (curInt >= 32)
            {
                if (whichOne == 32) return true;
                curInt -= 32;
            }
            if (curInt >= 16)
            {
                if (whichOne == 16) return true;
                curInt -= 16;
            }
            if (curInt >= 8)
            {
                if (whichOne == 8) return true;
                curInt -= 8;
            }
            if (curInt >= 4)
            {
                if (whichOne == 4) return true;
                curInt -= 4;
            }
            if (curInt >= 2)
            {
                if (whichOne == 2) return true;
                curInt -= 2;
            }
            if (curInt >= 1)
            {
                if (whichOne == 1) return true;
            }

            // Reached when the requested bit is absent or whichOne is not one of the six powers of
            // two.
            return retVal;
        }

        public double EVEquity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A value of zero or below means there is no all-in equity and gives
                // double.MinValue. Otherwise dividing by 1000 gives a fraction, so 655 gives
                // 0.655.
                if (EquityPCTWhenAllin <= 0) return double.MinValue;
                return (double)EquityPCTWhenAllin / (double)1000;
            }

        }

        public string EVEquityString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (EquityPCTWhenAllin <= 0) return string.Empty;
                // Dividing by 10 gives a percentage, and the "G29" format drops trailing zeros, so
                // 655 gives "65.5" and 500 gives "50".
                return Convert.ToDecimal((double)EquityPCTWhenAllin / (double)10).ToString("G29");
            }

        }

        /// <summary>
        /// Scales the fraction back to a percentage, so 0.655 gives 65.5.
        /// </summary>
        public double EvEquityPercent { [MethodImpl(MethodImplOptions.NoInlining)] get { return EVEquity * 100; } }

        /// <summary>
        /// Shove bits are 1 and 2 for an open shove without or with callers, and 4 and 8 for the
        /// AfterCall variants; each combined property ORs its pair.
        /// </summary>
        public bool FacingOpenShoveWithNoCallers { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsFacingShoveFlagSet(1); } }
        public bool FacingOpenShoveWithCallers { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsFacingShoveFlagSet(2); } }
        public bool FacingOpenShove {[MethodImpl(MethodImplOptions.NoInlining)] get { return (FacingOpenShoveWithNoCallers || FacingOpenShoveWithCallers); } }

        public bool FacingOpenShoveAfterCallWithNoCallers { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsFacingShoveFlagSet(4); } }
        public bool FacingOpenShoveAfterCallWithCallers { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsFacingShoveFlagSet(8); } }
        public bool FacingOpenShoveAfterCall { [MethodImpl(MethodImplOptions.NoInlining)] get { return (FacingOpenShoveAfterCallWithCallers || FacingOpenShoveAfterCallWithNoCallers); } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool IsFacingShoveFlagSet(int whichOne)
        {
            bool retVal = false;

            // Uses the same highest-first decomposition as the postflop helper over four bits, so
            // mask 9 makes flags 8 and 1 true.
            int curInt = facingOpenShoveBitmask;
            if (curInt >= 8)
            {
                if (whichOne == 8) return true;
                curInt -= 8;
            }
            if (curInt >= 4)
            {
                if (whichOne == 4) return true;
                curInt -= 4;
            }
            if (curInt >= 2)
            {
                if (whichOne == 2) return true;
                curInt -= 2;
            }
            if (curInt >= 1)
            {
                if (whichOne == 1) return true;
            }

            return retVal;
        }
        /// <summary>
        /// A facingSqueezeDetails of 1 marks the raiser and 2 the caller; any other value makes
        /// both false.
        /// </summary>
        public bool FacingSqueezeAsRaiser { [MethodImpl(MethodImplOptions.NoInlining)] get { return (facingSqueezeDetails == 1); } }
        public bool FacingSqueezeAsCaller { [MethodImpl(MethodImplOptions.NoInlining)] get { return (facingSqueezeDetails == 2); } }

        /// <summary>
        /// Enum.ToObject converts the stored number without a range check, so a number outside
        /// StreetType's members yields an unnamed StreetType value.
        /// </summary>
        public StreetType MaxStreetSeenByOpponentHero { [MethodImpl(MethodImplOptions.NoInlining)] get { return (StreetType)Enum.ToObject(typeof(StreetType), maxStreetSeenByOpponentHero); } }
    }
}
