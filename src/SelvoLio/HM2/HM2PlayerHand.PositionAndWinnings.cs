/*
 * Exposes one player's record of a single hand as read-only values: continuation-bet situation
 * flags, position and all-in street, money amounts, board and hole cards, and results against each
 * opponent. Money is stored as long cent counts and converted to decimal units by dividing by 100,
 * while blind, ante, currency and game type come from the shared gameInfo record. Street values
 * read the flop, turn and river records, which may be null; some getters test for null, while the
 * position getters rely on the Saw flags instead. HoleCardsAsIntArray sorts the stored card fields
 * in place the first time it runs. PlayerVsPlayerResults parses preflopStringValues again on every
 * read, and VersusPlayer does the same on each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LeakBuster.Common.Log;
using SelvoLio;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : IHM2PlayerHand
    {
        /// <summary>
        /// Each of the six continuation-bet getters returns false when its street record is null,
        /// so a hand that has no record for that street never matches. Otherwise it compares the
        /// stored situation id with 6 or with 7.
        /// </summary>
        public bool OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition
        {
            get
            {
                if (this.flop != null)
                    return this.flop.flop_continuationbetsituation_id == (byte)6;
                return false;
            }
        }

        public bool OpponentCheckedFlopContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.flop != null)
                    return this.flop.flop_continuationbetsituation_id == (byte)7;
                return false;
            }
        }

        public bool OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition
        {
            get
            {
                if (this.turn != null)
                    return (int)this.turn.turn_continuationbetsituation_id == 6;
                return false;
            }
        }

        public bool OpponentCheckedTurnContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.turn != null)
                    return (int)this.turn.turn_continuationbetsituation_id == 7;
                return false;
            }
        }

        public bool OpponentCheckedRiverContinuationBetAndPlayerIsOutOfPosition
        {
            get
            {
                if (this.river != null)
                    return (int)this.river.river_continuationbetsituation_id == 6;
                return false;
            }
        }

        public bool OpponentCheckedRiverContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.river != null)
                    return (int)this.river.river_continuationbetsituation_id == 7;
                return false;
            }
        }

        public int PreflopActionFacingPlayerAsInt
        {
            get
            {
                // Gives the raw stored number; PreflopActionFacingPlayer below converts the same
                // value to the enum.
                return (int)this.preflopSituation;
            }
        }

        public PreflopActionFacingPlayerType PreflopActionFacingPlayer
        {
            get
            {
                // Enum.ToObject does not check that the number is a defined member, so an unknown
                // value comes back as an unnamed enum value rather than as an error.
                return (PreflopActionFacingPlayerType)Enum.ToObject(typeof(PreflopActionFacingPlayerType), this.preflopSituation);
            }
        }

        public int PositionAsInt
        {
            get
            {
                return (int)this.positionType;
            }
        }

        public PositionType Position
        {
            get
            {
                return (PositionType)Enum.ToObject(typeof(PositionType), this.positionType);
            }
        }

        public decimal NetAmountWon
        {
            get
            {
                // new Decimal(1000, 0, 0, false, 1) is 1000 scaled by one decimal place, that is
                // 100.0, so cents become whole units: 12345 cents gives 123.45. Every decimal
                // money getter below uses the same divisor.
                return (Decimal)this.netAmountWonInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public string StrNetAmountWon
        {
            get
            {
                // Uses the current culture's currency symbol with two decimals, not HandCurrency;
                // FormatDecimalAsCurrency is the form that follows the hand's currency.
                return this.NetAmountWon.ToString("c2");
            }
        }

        public decimal NetBigBlindsWon
        {
            get
            {
                // Both operands are in cents, so the units cancel: -2500 cents at a 500-cent big
                // blind gives -5. A BigBlindInCents of zero makes the decimal division throw
                // DivideByZeroException.
                return (Decimal)this.netAmountWonInCents / (Decimal)this.gameInfo.BigBlindInCents;
            }
        }

        public decimal NetBigBlindsWonOrLost
        {
            get
            {
                // Drops the sign, so a win and a loss of the same size give the same value: both
                // -5 and 5 give 5.
                return System.Math.Abs(this.NetBigBlindsWon);
            }
        }

        public long NetAmountWonInCents
        {
            get
            {
                return this.netAmountWonInCents;
            }
        }

        public long EVDifferenceInCents
        {
            get
            {
                // Returns 0 when no all-in street is recorded or when EquityPCTWhenAllin holds
                // -1000. Otherwise the result is expected all-in earnings minus the actual net:
                // 3000 expected and -1000 actual gives 4000.
                if (this.StreetWentAllIn == StreetType.NoStreetType || (int)this.EquityPCTWhenAllin == -1000)
                    return 0L;
                return this.sklanskyBucksInCents - this.netAmountWonInCents;
            }
        }

        public decimal ICMDifference
        {
            get
            {
                // Uses the same divide-by-100 conversion as the other cent fields.
                return (Decimal)this.ICMDollarsWonInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public decimal TotalAmountWagered
        {
            get
            {
                // Adds the preflop bet, call and posted amounts to the call and bet amounts of
                // each street that has a record. A null street record adds 0, and the cent total
                // is then divided by 100.
                return (Decimal)(this.preflopBetAmountInCents + this.preflopCallAmountInCents + (long)this.preflopPostedAmountInCents + (this.flop == null ? 0L : this.flop.flop_callamountincents) + (this.flop == null ? 0L : this.flop.flop_betamountincents) + (this.turn == null ? 0L : this.turn.turn_callamountincents + this.turn.turn_betamountincents) + (this.river == null ? 0L : this.river.river_callamountincents + this.river.river_betamountincents)) / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVpipPfrText()
        {
            // PFR is checked first, so a hand with both flags reports only PFR, and a hand with
            // neither gives an empty string.
            if (this.DidPFR)
                return "PFR";
            if (this.DidVPIP)
                return "VPIP";
            return "";
        }

        public CurrencyType HandCurrency
        {
            get
            {
                return (CurrencyType)Enum.ToObject(typeof(CurrencyType), this.gameInfo.CurrencyType_ID);
            }
        }

        public int HandCurrencyAsInt
        {
            get
            {
                return this.gameInfo.CurrencyType_ID;
            }
        }

        public decimal HandBigBlindSize
        {
            get
            {
                // The blind and ante getters convert the gameInfo cent values with the same
                // divisor.
                return (Decimal)this.gameInfo.BigBlindInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public decimal HandSmallBlindSize
        {
            get
            {
                return (Decimal)this.gameInfo.SmallBlindInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public decimal HandAnteSize
        {
            get
            {
                return (Decimal)this.gameInfo.AnteInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public GameType HandPokerGame
        {
            get
            {
                return this.gameInfo.GameType;
            }
        }

        public int HandPokerGameAsInt
        {
            get
            {
                return this.gameInfo.PokerGameType_ID;
            }
        }

        public int ButtonOffset
        {
            get
            {
                return (int)this.buttonOffset;
            }
        }

        public short[] HoleCardsAsIntArray
        {
            get
            {
                // Sorting first makes the returned order the CompareByRank order. As a side
                // effect, the stored card fields change.
                this.SortHoleCards();
                // The getter treats 255 (byte.MaxValue) as no card. A set fourth card gives four
                // cards. Otherwise a missing second card gives an empty array, and any other case
                // gives two cards, with holeCard3 left out.
                if ((int)this.holeCard4 != (int)byte.MaxValue)
                    return new short[4]
                    {
            (short) this.holeCard1,
            (short) this.holeCard2,
            (short) this.holeCard3,
            (short) this.holeCard4
                    };
                if ((int)this.holeCard2 == (int)byte.MaxValue)
                    return new short[0];
                return new short[2]
                {
          (short) this.holeCard1,
          (short) this.holeCard2
                };
            }
        }

        /// <summary>
        /// In the two-card path the cards are swapped only when CompareByRank places the first
        /// after the second. A hand without a second card is left unchanged but is still marked as
        /// sorted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortHoleCards()
        {
            // holeCardsSorted makes the sort run at most once for this object.
            if (this.holeCardsSorted)
                return;
            if ((int)this.holeCard4 != (int)byte.MaxValue)
            {
                short[] holeCards = new short[4]
                {
          (short) this.holeCard1,
          (short) this.holeCard2,
          (short) this.holeCard3,
          (short) this.holeCard4
                };
                // The order comes from CompareByRank. The sorted values are written back into the
                // same four fields.
                System.Array.Sort<short>(holeCards, new System.Comparison<short>(CompareByRank));
                // The values started as bytes, so the casts back to byte do not change them.
                this.holeCard1 = (byte)holeCards[0];
                this.holeCard2 = (byte)holeCards[1];
                this.holeCard3 = (byte)holeCards[2];
                this.holeCard4 = (byte)holeCards[3];
            }
            else if ((int)this.holeCard2 != (int)byte.MaxValue && CompareByRank((short)this.holeCard1, (short)this.holeCard2) > 0)
            {
                byte firstCard = this.holeCard1;
                this.holeCard1 = this.holeCard2;
                this.holeCard2 = firstCard;
            }
            this.holeCardsSorted = true;
        }

        public short[] FlopCardsAsIntArray
        {
            get
            {
                short[] flopCards = new short[3];
                // The array is created before this check, but the getter returns null, not an
                // empty array, when there is no board or it has fewer than three cards, so callers
                // must test for null.
                if (this.boardCards == null || this.boardCards.Length < 3)
                    return (short[])null;
                flopCards[0] = this.boardCards[0];
                flopCards[1] = this.boardCards[1];
                flopCards[2] = this.boardCards[2];
                return flopCards;
            }
        }

        public short TurnCard
        {
            get
            {
                // Index 3 is read as the turn card and index 4 as the river card. Each returns -1
                // when the board is too short.
                if (this.boardCards.Length >= 4)
                    return this.boardCards[3];
                return -1;
            }
        }

        public short RiverCard
        {
            get
            {
                if (this.boardCards.Length >= 5)
                    return this.boardCards[4];
                return -1;
            }
        }

        public long GameNumber
        {
            get
            {
                return this.gameNumber;
            }
        }

        public string GameNumberString
        {
            get
            {
                // Uses the current culture's default integer format.
                return this.gameNumber.ToString();
            }
        }

        public decimal RakeAmount
        {
            get
            {
                return (Decimal)this.rakeAmountInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public decimal StackSize
        {
            get
            {
                return (Decimal)this.stackSizeInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public int SeatNumber
        {
            get
            {
                return (int)this.seatNumber;
            }
        }

        public bool IsHero
        {
            get
            {
                return this.isHero;
            }
        }

        public StreetType StreetWentAllIn
        {
            get
            {
                // EVDifferenceInCents and every AllInOn getter compare against this converted
                // value.
                return (StreetType)Enum.ToObject(typeof(StreetType), this.allInStreet);
            }
        }

        public int StreetWentAllInAsInt
        {
            get
            {
                return (int)this.allInStreet;
            }
        }

        public decimal PostAmountPreflop
        {
            get
            {
                return (Decimal)this.preflopPostedAmountInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public string GameTypeDescription
        {
            get
            {
                return this.gameInfo.GameTypeDescription;
            }
        }

        public string ShortGameTypeDescription
        {
            get
            {
                return this.gameInfo.ShortGameTypeDescription;
            }
        }

        public decimal ExpectedAllInEarningsForHand
        {
            get
            {
                // This is the same sklanskyBucksInCents value from which EVDifferenceInCents
                // subtracts the net, here shown in units.
                return (Decimal)this.sklanskyBucksInCents / new Decimal(1000, 0, 0, false, (byte)1);
            }
        }

        public bool AllInOnPreflop
        {
            get
            {
                return this.StreetWentAllIn == StreetType.Preflop;
            }
        }

        public bool AllInOnFlop
        {
            get
            {
                return this.StreetWentAllIn == StreetType.Flop;
            }
        }

        public bool AllInOnTurn
        {
            get
            {
                return this.StreetWentAllIn == StreetType.Turn;
            }
        }

        public bool AllInOnRiver
        {
            get
            {
                return this.StreetWentAllIn == StreetType.River;
            }
        }

        public bool AllInOnFlopOrEarlier
        {
            get
            {
                // The OrEarlier getters build on each other: AllInOnTurnOrEarlier is true for a
                // preflop, flop or turn all-in, and false for a river all-in or none.
                if (!this.AllInOnPreflop)
                    return this.AllInOnFlop;
                return true;
            }
        }

        public bool AllInOnTurnOrEarlier
        {
            get
            {
                if (!this.AllInOnFlopOrEarlier)
                    return this.AllInOnTurn;
                return true;
            }
        }

        public bool SawFlopNoAllIn
        {
            get
            {
                // A street counts only when the player was not already all in before it. Seeing
                // the turn after a flop all-in therefore gives false for SawTurnNoAllIn.
                if (this.SawFlop)
                    return !this.AllInOnPreflop;
                return false;
            }
        }

        public bool SawTurnNoAllIn
        {
            get
            {
                if (this.SawTurn)
                    return !this.AllInOnFlopOrEarlier;
                return false;
            }
        }

        public bool SawRiverNoAllIn
        {
            get
            {
                if (this.SawRiver)
                    return !this.AllInOnTurnOrEarlier;
                return false;
            }
        }

        public bool SawShowdownNoAllIn
        {
            get
            {
                // Uses the turn-or-earlier test, so a river all-in that reached showdown still
                // counts here.
                if (this.SawShowdown)
                    return !this.AllInOnTurnOrEarlier;
                return false;
            }
        }

        public bool InPositionOnFlop
        {
            get
            {
                // This reads flop without a null check, so it relies on that record being
                // present whenever SawFlop is true.
                if (this.SawFlop)
                    return (int)this.flop.flop_relativeposition == (int)this.numberOfPlayersSawFlop;
                return false;
            }
        }

        public bool OutOfPositionOnFlop
        {
            get
            {
                // Out of position means the relative position is strictly below numberOfPlayersSawFlop. A
                // value above it makes both this and InPositionOnFlop false.
                if (this.SawFlop)
                    return (int)this.flop.flop_relativeposition < (int)this.numberOfPlayersSawFlop;
                return false;
            }
        }

        public bool InPositionOnTurn
        {
            get
            {
                // This relies on turn being set whenever SawTurn is true.
                if (this.SawTurn)
                    return (int)this.turn.turn_relativeposition == (int)this.numberOfPlayersSawTurn;
                return false;
            }
        }

        public bool OutOfPositionOnTurn
        {
            get
            {
                // As on the flop, a relative position above numberOfPlayersSawTurn makes both turn
                // getters false, and the river pair behaves the same way.
                if (this.SawTurn)
                    return (int)this.turn.turn_relativeposition < (int)this.numberOfPlayersSawTurn;
                return false;
            }
        }

        public bool InPositionOnRiver
        {
            get
            {
                // This relies on river being set whenever SawRiver is true.
                if (this.SawRiver)
                    return (int)this.river.river_relativeposition == (int)this.numberOfPlayersSawRiver;
                return false;
            }
        }

        public bool OutOfPositionOnRiver
        {
            get
            {
                if (this.SawRiver)
                    return (int)this.river.river_relativeposition < (int)this.numberOfPlayersSawRiver;
                return false;
            }
        }

        public List<IPVPResultInHand> PlayerVsPlayerResults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only the text before the first "!Hero Collected " is parsed. It is split on '|'
                // into tokens that alternate name and amount: "Bob|150|Ann|-75|" gives Bob with
                // 150 and Ann with -75.
                string[] tokens = this.preflopStringValues.Split(new string[1]
                {
          "!Hero Collected "
                }, StringSplitOptions.None)[0].Split('|');
                List<string> opponentNameList = new List<string>();
                List<string> amountList = new List<string>();
                try
                {
                    int length;
                    // The last token is never read, so the empty token after a trailing '|' is
                    // ignored. index1 then jumps past the name pieces and the amount to the next
                    // name.
                    for (int index1 = 0; index1 < tokens.Length - 1; index1 = index1 + length + 1)
                    {
                        string opponentName = tokens[index1];
                        length = 0;
                        for (int index2 = index1 + 1; index2 < tokens.Length - 1; ++index2)
                        {
                            ++length;
                            Decimal result;
                            // This parse uses the current culture. A token that fails to parse or
                            // parses to zero is joined to the name with '|', and the first nonzero
                            // token ends the name and becomes the amount.
                            decimal.TryParse(tokens[index2], out result);
                            if (!(result == 0M))
                                break;
                            opponentName = opponentName + "|" + tokens[index2];
                        }
                        // Any "#c" sequence in the stored name becomes a comma before lookup.
                        opponentNameList.Add(opponentName.Replace("#c", ","));
                        amountList.Add(tokens[index1 + length]);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is only logged, and the pairs collected before it still become
                    // results.
                    LogProvider.Log.Error(ex);
                }
                string[] opponentNames = opponentNameList.ToArray();
                string[] amounts = amountList.ToArray();
                List<IPVPResultInHand> pvpResultInHandList = new List<IPVPResultInHand>();
                for (int index = 0; index < opponentNames.Length; ++index)
                {
                    string strOpponentName = opponentNames[index];
                    string amount = amounts[index];
                    PVPResultInHand pvpResultInHand = new PVPResultInHand();
                    IPlayer player = (IPlayer)null;
                    // Players are looked up by "name_site". An opponent who is not in the loaded
                    // player set is skipped silently, so the result can be shorter than the number
                    // of opponents in the text.
                    if (PokerManager.Instance.Players.TryGetValue(strOpponentName + "_" + (object)this.PokerSite, out player))
                    {
                        pvpResultInHand.Opponent = player;
                        Decimal result = new Decimal(0);
                        // Amounts are parsed with en-US rules and divided by 100, so "150" becomes
                        // 1.50. An amount that fails to parse gives 0.
                        decimal.TryParse(amount, NumberStyles.Any, (IFormatProvider)CultureInfo.GetCultureInfo("en-US"), out result);
                        pvpResultInHand.AmountWon = result / new Decimal(100);
                        pvpResultInHandList.Add((IPVPResultInHand)pvpResultInHand);
                    }
                }
                return pvpResultInHandList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool VersusPlayer(string playerDisplayName, decimal amountWon)
        {
            // The result list is parsed again on each call. A match needs both the exact
            // PlayerName and an exactly equal AmountWon.
            return this.PlayerVsPlayerResults.Any<IPVPResultInHand>((Func<IPVPResultInHand, bool>)(p =>
            {
                if (p.Opponent.PlayerName == playerDisplayName)
                    return p.AmountWon == amountWon;
                return false;
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FormatDecimalAsCurrency(decimal subjAmt, CurrencyType currency)
        {
            // The absolute value is formatted with group separators and two decimals in the
            // current culture, so 1234.5 becomes "1,234.50" under en-US.
            string formatted = System.Math.Abs(subjAmt).ToString("#,#0.00");
            // Any currency not listed keeps the bare number with no symbol.
            switch (currency)
            {
                case CurrencyType.USD:
                    formatted = "$" + formatted;
                    break;
                case CurrencyType.CAD:
                    formatted = "C$" + formatted;
                    break;
                case CurrencyType.EUR:
                    formatted = "€" + formatted;
                    break;
                case CurrencyType.GBP:
                    formatted = "£" + formatted;
                    break;
            }
            // The minus sign is added last so that it comes before the symbol: -1234.5 in USD
            // gives "-$1,234.50".
            if (subjAmt < new Decimal(0))
                formatted = "-" + formatted;
            return formatted;
        }
    }
}
