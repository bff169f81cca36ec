/*
 * Builds one player's record of a poker hand from a single comma-separated line and exposes
 * figures derived from it. The constructor fills fixed column positions into scalar fields. It
 * splits several pipe-separated columns into per-street lists and creates a flop, turn and river
 * object only for streets the player saw. Some text columns are packed into one "||"-delimited
 * string that WinningPlayerName later splits back apart. The straight-draw members read the stored
 * board cards and a chosen street, map the draw type to a label, and pass everything to scoring
 * helpers elsewhere in the class.
 */
namespace SelvoLio.HM2
{
	using LBPokerManager = SelvoLio.HM2.PokerManager;
	using LBIGameInfo = SelvoLio.HM2.IGameInfo;
	using global::LeakBuster.Common.Log;
	using global::SelvoLio.HM2;
	using global::SelvoLio;
	using global::SessionRecords;
	using System;
	using System.Text;
	using System.Linq;
	using System.Globalization;

	internal partial class HM2PlayerHand : SelvoLio.HM2.IHM2PlayerHand
	{
		/// <summary>
		/// Parses one line by fixed column index; every failure is caught and logged, so a bad line
		/// yields a partly filled object instead of an exception. Fields assigned before the
		/// failing column keep their parsed values, and the rest keep the defaults set at the top.
		/// </summary>
		public HM2PlayerHand(string line) 
		{
            // 0xff marks an unknown hole card; WinningHoleCards relies on this marker to tell
            // four-card, two-card and missing hands apart.
            holeCard1 = 0xff;
            holeCard2 = 0xff;
            holeCard3 = 0xff;
            holeCard4 = 0xff;
            winningHoleCard1 = 0xff;
            winningHoleCard2 = 0xff;
            winningHoleCard3 = 0xff;
            winningHoleCard4 = 0xff;
            // Defaults are set before the try so that an early return or a parse failure still
            // leaves empty strings and an empty board rather than nulls.
            preflopStringValues = "";
            actionsLine = string.Empty;
            boardCards = new short[0];
            try
            {
                StringBuilder extraInfo = new StringBuilder();
                // Columns are split on commas with no quoting, so a column can never itself
                // contain a comma; multi-valued columns use '|' inside one column instead.
                string[] fields = line.Split(',');
                playerId = int.Parse(fields[11]);
                // Read before the SawFlop/SawTurn/SawRiver checks below, and adjusted first by the
                // board check that follows.
                maxStreetSeen = byte.Parse(fields[61]);
                // A street past preflop is clamped to preflop when the board column is empty.
                if (((maxStreetSeen > (byte)StreetType.Preflop) && (fields[57] == "")))
                {
                    maxStreetSeen = (byte)StreetType.Preflop;
                }
                gameInfoId = int.Parse(fields[9]);
                LBIGameInfo gameInfo;
                // With no matching game info the constructor stops here, before any street, money
                // or card fields are parsed, and preflopStringValues stays empty.
                if (!LBPokerManager.Instance.GameInfosByID.TryGetValue(gameInfoId, out gameInfo))
                {
                    return;
                }
                this.gameInfo = gameInfo;
                // Action, bet and call lists start at preflop (index 0 preflop, 1 flop, 2 turn, 3
                // river).
                string[] actionValues = fields[23].Split('|');
                string[] betAmounts = fields[24].Split('|');
                string[] callAmounts = fields[25].Split('|');
                // These per-street lists start at the flop instead (index 0 flop, 1 turn, 2
                // river), so the same street uses different indexes here than in the action lists.
                string[] continuationBetSituations = fields[30].Split('|');
                string[] relativePositions = fields[31].Split('|');
                string[] situations = fields[32].Split('|');
                string[] madeHandValues = fields[33].Split('|');
                string[] flushDrawValues = fields[34].Split('|');
                string[] straightDrawValues = fields[35].Split('|');
                // The equity column exists only on lines with at least 76 columns; an empty array
                // makes every street's equity fall back to 0xff.
                string[] equities;
                if ((fields.Length >= 76))
                {
                    equities = fields[75].Split('|');
                }
                else
                {
                    equities = new string[0];
                }
                // Each later street is nested inside the earlier one, so a turn or river object is
                // never created without a flop object.
                if (SawFlop)
                {
                    flop = new HM2PlayerHandFlop();
                    if ((actionValues.Length > 1))
                    {
                        // "NA" is stored as 255, the same marker used for the made-hand,
                        // flush-draw and straight-draw values below.
                        flop.flop_action_value = byte.Parse(((actionValues[1] == "NA") ? "255" : actionValues[1]));
                    }
                    // The bet and call amounts are read under the same length test as the action
                    // value, using that street's index in the preflop-based lists.
                    if ((actionValues.Length > 1))
                    {
                        flop.flop_betamountincents = long.Parse(betAmounts[1]);
                    }
                    if ((actionValues.Length > 1))
                    {
                        flop.flop_callamountincents = long.Parse(callAmounts[1]);
                    }
                    // Blank or whitespace-only entries are skipped, so the field keeps its default
                    // instead of making byte.Parse throw.
                    if (((continuationBetSituations.Length != 0) && (continuationBetSituations[0].Trim() != "")))
                    {
                        flop.flop_continuationbetsituation_id = byte.Parse(continuationBetSituations[0]);
                    }
                    if (((relativePositions.Length != 0) && (relativePositions[0].Trim() != "")))
                    {
                        flop.flop_relativeposition = short.Parse(relativePositions[0]);
                    }
                    if (((situations.Length != 0) && (situations[0].Trim() != "")))
                    {
                        flop.flop_situation_id = byte.Parse(situations[0]);
                    }
                    if (((madeHandValues.Length != 0) && (madeHandValues[0].Trim() != "")))
                    {
                        flop.flop_madehandvalue = byte.Parse(((madeHandValues[0] == "NA") ? "255" : madeHandValues[0]));
                    }
                    if (((flushDrawValues.Length != 0) && (flushDrawValues[0].Trim() != "")))
                    {
                        flop.flop_flushdrawvalue = byte.Parse(((flushDrawValues[0] == "NA") ? "255" : flushDrawValues[0]));
                    }
                    if (((straightDrawValues.Length != 0) && (straightDrawValues[0].Trim() != "")))
                    {
                        flop.flop_straightdrawvalue = byte.Parse(((straightDrawValues[0] == "NA") ? "255" : straightDrawValues[0]));
                    }
                    // Equity is set on every created street; a missing or blank entry gives 0xff,
                    // for example an equity column of "42" sets the flop to 42 and the turn to
                    // 0xff.
                    flop.flop_equityvsrandom = ((equities.Length > 0) && (equities[0].Trim() != "") ? byte.Parse(equities[0]) : (byte)0xff);
                    // Any exception while joining these three columns is swallowed, so a short
                    // line loses only the flop string and flop parsing continues.
                    try
                    {
                        if ((fields.Length >= 68))
                        {
                            flop.flop_stringvalues = ((((fields[66] + "/") + fields[67]) + "/") + fields[68]);
                        }
                    }
                    catch
                    {
                    }
                    // Same layout as the flop block, one index further along each list.
                    if (SawTurn)
                    {
                        turn = new HM2PlayerHandTurn();
                        if ((actionValues.Length > 2))
                        {
                            turn.turn_action_value = byte.Parse(((actionValues[2] == "NA") ? "255" : actionValues[2]));
                        }
                        if ((actionValues.Length > 2))
                        {
                            turn.turn_betamountincents = long.Parse(betAmounts[2]);
                        }
                        if ((actionValues.Length > 2))
                        {
                            turn.turn_callamountincents = long.Parse(callAmounts[2]);
                        }
                        if (((continuationBetSituations.Length > 1) && (continuationBetSituations[1].Trim() != "")))
                        {
                            turn.turn_continuationbetsituation_id = byte.Parse(continuationBetSituations[1]);
                        }
                        if (((relativePositions.Length > 1) && (relativePositions[1].Trim() != "")))
                        {
                            turn.turn_relativeposition = short.Parse(relativePositions[1]);
                        }
                        if (((situations.Length > 1) && (situations[1].Trim() != "")))
                        {
                            turn.turn_situation_id = byte.Parse(situations[1]);
                        }
                        if (((madeHandValues.Length > 1) && (madeHandValues[1].Trim() != "")))
                        {
                            turn.turn_madehandvalue = byte.Parse(((madeHandValues[1] == "NA") ? "255" : madeHandValues[1]));
                        }
                        if (((flushDrawValues.Length > 1) && (flushDrawValues[1].Trim() != "")))
                        {
                            turn.turn_flushdrawvalue = byte.Parse(((flushDrawValues[1] == "NA") ? "255" : flushDrawValues[1]));
                        }
                        if (((straightDrawValues.Length > 1) && (straightDrawValues[1].Trim() != "")))
                        {
                            turn.turn_straightdrawvalue = byte.Parse(((straightDrawValues[1] == "NA") ? "255" : straightDrawValues[1]));
                        }
                        turn.turn_equityvsrandom = ((equities.Length > 1) && (equities[1].Trim() != "") ? byte.Parse(equities[1]) : (byte)0xff);
                        try
                        {
                            if ((fields.Length >= 71))
                            {
                                turn.turn_stringvalues = ((((fields[69] + "/") + fields[70]) + "/") + fields[71]);
                            }
                        }
                        catch
                        {
                        }
                        // River values use index 3 of the action lists and index 2 of the
                        // flop-based lists.
                        if (SawRiver)
                        {
                            river = new HM2PlayerHandRiver();
                            if ((actionValues.Length > 3))
                            {
                                river.river_action_value = byte.Parse(((actionValues[3] == "NA") ? "255" : actionValues[3]));
                            }
                            if ((actionValues.Length > 3))
                            {
                                river.river_betamountincents = long.Parse(betAmounts[3]);
                            }
                            if ((actionValues.Length > 3))
                            {
                                river.river_callamountincents = long.Parse(callAmounts[3]);
                            }
                            if (((continuationBetSituations.Length > 2) && (continuationBetSituations[2].Trim() != "")))
                            {
                                river.river_continuationbetsituation_id = byte.Parse(continuationBetSituations[2]);
                            }
                            if (((relativePositions.Length > 2) && (relativePositions[2].Trim() != "")))
                            {
                                river.river_relativeposition = short.Parse(relativePositions[2]);
                            }
                            if (((situations.Length > 2) && (situations[2].Trim() != "")))
                            {
                                river.river_situation_id = byte.Parse(situations[2]);
                            }
                            if (((madeHandValues.Length > 2) && (madeHandValues[2].Trim() != "")))
                            {
                                river.river_madehandvalue = byte.Parse(((madeHandValues[2] == "NA") ? "255" : madeHandValues[2]));
                            }
                            if (((flushDrawValues.Length > 2) && (flushDrawValues[2].Trim() != "")))
                            {
                                river.river_flushdrawvalue = byte.Parse(((flushDrawValues[2] == "NA") ? "255" : flushDrawValues[2]));
                            }
                            if (((straightDrawValues.Length > 2) && (straightDrawValues[2].Trim() != "")))
                            {
                                river.river_straightdrawvalue = byte.Parse(((straightDrawValues[2] == "NA") ? "255" : straightDrawValues[2]));
                            }
                            river.river_equityvsrandom = ((equities.Length > 2) && (equities[2].Trim() != "") ? byte.Parse(equities[2]) : (byte)0xff);
                            try
                            {
                                if ((fields.Length >= 74))
                                {
                                    river.river_stringvalues = ((((fields[72] + "/") + fields[73]) + "/") + fields[74]);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                positionType = byte.Parse(fields[12]);
                buttonOffset = short.Parse(fields[13]);
                // An empty hole-card column leaves all four cards at 0xff.
                if ((fields[18] != ""))
                {
                    string[] holeCardTexts = fields[18].Split('|');
                    short[] holeCards = new short[holeCardTexts.Length];
                    for (int i = 0; (i < holeCardTexts.Length); i++)
                    {
                        holeCards[i] = short.Parse(holeCardTexts[i]);
                    }
                    // Four values fill all four slots; any other count fills only the first two.
                    // Each value is cast to byte.
                    if ((holeCards.Length == 4))
                    {
                        holeCard1 = ((byte)(holeCards[0]));
                        holeCard2 = ((byte)(holeCards[1]));
                        holeCard3 = ((byte)(holeCards[2]));
                        holeCard4 = ((byte)(holeCards[3]));
                    }
                    else
                    {
                        holeCard1 = ((byte)(holeCards[0]));
                        holeCard2 = ((byte)(holeCards[1]));
                    }
                }
                // Column 45 is parsed with the en-US culture so the decimal point is read the same
                // way on any machine, then rounded to a whole number for the short field.
                rakeAmountInCents = ((short)(decimal.Round(decimal.Parse(fields[45], CultureInfo.GetCultureInfo("en-US")), 0)));
                // new decimal(1000, 0, 0, false, 1) is 100.0, so a column value of 250 gives 2.5.
                accurateRakeAmount = (decimal.Parse(fields[45], CultureInfo.GetCultureInfo("en-US")) / new decimal(1000, 0, 0, false, 1));
                netAmountWonInCents = long.Parse(fields[21]);
                stackSizeInCents = long.Parse(fields[16]);
                seatNumber = byte.Parse(fields[15]);
                // True only when column 19 is exactly "SB"; any other text, including different
                // case, gives false.
                isHero = (fields[19] == "SB");
                allInStreet = byte.Parse(fields[47]);
                preflopSituation = byte.Parse(fields[22]);
                // Preflop takes index 0 of the action, bet and call lists, while the street blocks
                // above take indexes 1 to 3.
                preflopActionValue = byte.Parse(((actionValues[0] == "NA") ? "255" : actionValues[0]));
                effectiveStackSizeInCents = long.Parse(fields[17]);
                preflopBetAmountInCents = long.Parse(betAmounts[0]);
                preflopCallAmountInCents = long.Parse(callAmounts[0]);
                preflopPostedAmountInCents = int.Parse(fields[20]);
                stealSituation = byte.Parse(fields[48]);
                // Optional numeric columns are tested against "" so that an empty column leaves
                // the field at its default.
                if ((fields[49] != ""))
                {
                    equityPctWhenAllIn = short.Parse(fields[49]);
                }
                if ((fields[50] != ""))
                {
                    sklanskyBucksInCents = long.Parse(fields[50]);
                }
                // Segment 0 of preflopStringValues; each Append adds one segment ending in "||",
                // and WinningPlayerName depends on this exact order.
                extraInfo.Append((fields[51] + "||"));
                gameNumber = long.Parse(fields[6]);
                pokerSite = byte.Parse(fields[8]);
                // Columns 0 to 5 give year, month, day, hour, minute and second.
                timestamp = new DateTime(int.Parse(fields[0]), int.Parse(fields[1]), int.Parse(fields[2]), int.Parse(fields[3]), int.Parse(fields[4]), int.Parse(fields[5]));
                // A year below 1000 is replaced with the current local time.
                if ((timestamp.Year < 1000))
                {
                    timestamp = DateTime.Now;
                }
                pokerTableId = int.Parse(fields[10]);
                G1ruO95EWK = byte.Parse(fields[14]);
                handRakeAmountInCents = short.Parse(fields[46]);
                numberOfPlayers = byte.Parse(fields[36]);
                if ((fields[37] != ""))
                {
                    numberOfPlayersSawFlop = byte.Parse(fields[37]);
                }
                if ((fields[38] != ""))
                {
                    numberOfPlayersSawTurn = byte.Parse(fields[38]);
                }
                if ((fields[39] != ""))
                {
                    numberOfPlayersSawRiver = byte.Parse(fields[39]);
                }
                if ((fields[40] != ""))
                {
                    numberOfPlayersSawShowdown = byte.Parse(fields[40]);
                }
                potSizeAfterPreflopInCents = long.Parse(fields[41]);
                if ((fields[42] != ""))
                {
                    potSizeAfterFlopInCents = long.Parse(fields[42]);
                }
                if ((fields[43] != ""))
                {
                    potSizeAfterTurnInCents = long.Parse(fields[43]);
                }
                if ((fields[44] != ""))
                {
                    potSizeAfterRiverInCents = long.Parse(fields[44]);
                }
                firstLimperPositionType = byte.Parse(fields[52]);
                firstRaiserPositionType = byte.Parse(fields[53]);
                // Existing "||" pairs are rewritten to "|(nn)" so they cannot be read as a segment
                // separator; this column becomes segment 1, and column 56 below becomes segment 2.
                extraInfo.Append((fields[54].Replace("||", "|(nn)") + "||"));
                firstThreebetPositionType = byte.Parse(fields[55]);
                extraInfo.Append((fields[56].Replace("||", "|(nn)") + "||"));
                // The board is stored as parsed, in column order; an empty column gives an empty
                // array.
                if ((fields[57] != ""))
                {
                    string[] boardTexts = fields[57].Split('|');
                    boardCards = new short[boardTexts.Length];
                    for (int i = 0; (i < boardTexts.Length); i++)
                    {
                        boardCards[i] = short.Parse(boardTexts[i]);
                    }
                }
                else
                {
                    boardCards = new short[0];
                }
                // Segment 3 is always appended, holding the tournament number for tourneys and
                // empty text otherwise, so segment 4 keeps the same position in both cases.
                if ((IsTourney == true))
                {
                    if ((fields[58] != ""))
                    {
                        ICMDollarsWonInCents = int.Parse(fields[58]);
                    }
                    // An empty tournament number becomes "-1" in both the packed string and
                    // TourneyNumber.
                    if ((fields[7] == ""))
                    {
                        fields[7] = "-1";
                    }
                    extraInfo.Append((fields[7] + "||"));
                    TourneyNumber = fields[7];
                }
                else
                {
                    extraInfo.Append("||");
                }
                // Segment 4, which WinningPlayerName returns.
                extraInfo.Append((fields[59].Replace("||", "|(nn)") + "||"));
                // Handled like the player's own hole cards: four values fill four slots, any other
                // count fills the first two, and an empty column leaves all four at 0xff.
                if ((fields[60] != ""))
                {
                    string[] winningCardTexts = fields[60].Split('|');
                    short[] winningCards = new short[winningCardTexts.Length];
                    for (int i = 0; (i < winningCardTexts.Length); i++)
                    {
                        winningCards[i] = short.Parse(winningCardTexts[i]);
                    }
                    if ((winningCards.Length == 4))
                    {
                        winningHoleCard1 = ((byte)(winningCards[0]));
                        winningHoleCard2 = ((byte)(winningCards[1]));
                        winningHoleCard3 = ((byte)(winningCards[2]));
                        winningHoleCard4 = ((byte)(winningCards[3]));
                    }
                    else
                    {
                        winningHoleCard1 = ((byte)(winningCards[0]));
                        winningHoleCard2 = ((byte)(winningCards[1]));
                    }
                }
                // Later columns exist only on longer lines, so each block checks the column count
                // before reading; shorter lines leave those fields at their defaults.
                if ((fields.Length >= 63))
                {
                    winningPlayerNetAmountWonInCents = long.Parse(fields[62]);
                }
                // Adds segments 5, 6 and 7 without the "||" rewrite applied to segments 1, 2 and
                // 4.
                if ((fields.Length >= 66))
                {
                    extraInfo.Append((((((fields[63] + "||") + fields[64]) + "||") + fields[65]) + "||"));
                }
                if ((fields.Length >= 77))
                {
                    subSiteType = ((SelvoLio.HM3.SubSiteType)(int.Parse(fields[76])));
                }
                // Set to true for any line with fewer than 78 columns.
                NeedsPlayerNamesFix = (78 > fields.Length);
                // The five bitmask and detail bytes are read together and only when all of columns
                // 77 to 81 are present.
                if ((fields.Length >= 82))
                {
                    preflopSituationalBitmask = byte.Parse(fields[77]);
                    postflopSituationalBitmask = byte.Parse(fields[78]);
                    facingOpenShoveBitmask = byte.Parse(fields[79]);
                    facingSqueezeDetails = byte.Parse(fields[80]);
                    maxStreetSeenByOpponentHero = byte.Parse(fields[81]);
                }
                // Assigned only after every column above parsed; an earlier exception leaves the
                // empty default.
                preflopStringValues = extraInfo.ToString();
                try
                {
                    // For two-player hands only, relative positions on every created street are
                    // adjusted: a big blind's 2 becomes 1 and a small blind's 1 becomes 2, while
                    // other values are left as they are.
                    if ((numberOfPlayers == 2))
                    {
                        if ((positionType == (byte)PositionType.BigBlind))
                        {
                            if (((flop != null) && (flop.flop_relativeposition == 2)))
                            {
                                flop.flop_relativeposition = 1;
                            }
                            if (((turn != null) && (turn.turn_relativeposition == 2)))
                            {
                                turn.turn_relativeposition = 1;
                            }
                            if (((river != null) && (river.river_relativeposition == 2)))
                            {
                                river.river_relativeposition = 1;
                            }
                        }
                        else
                        {
                            if ((positionType == (byte)PositionType.SmallBlind))
                            {
                                if (((flop != null) && (flop.flop_relativeposition == 1)))
                                {
                                    flop.flop_relativeposition = 2;
                                }
                                if (((turn != null) && (turn.turn_relativeposition == 1)))
                                {
                                    turn.turn_relativeposition = 2;
                                }
                                if (((river != null) && (river.river_relativeposition == 1)))
                                {
                                    river.river_relativeposition = 2;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogProvider.Log.Error(ex);
                }
                // Cash-game hands stop here; SetTourneyData runs only for tourneys, after all
                // columns have been read.
                if (!IsTourney)
                {
                    return;
                }
                SetTourneyData();
            }
            catch (Exception e)
            {
                // Any parse or index failure anywhere in the line ends up here; the object keeps
                // whatever was assigned before the failure.
                LogProvider.Log.Error(this, e);
            }
            
        }

		/// <summary>
		/// Comparer for Array.Sort that looks only at card % 13. Rank 0 sorts before every other
		/// rank, and other ranks sort from high to low. For example, cards 5 (rank 5) and 20 (rank
		/// 7) compare as 1, so the result is [20, 5]. Cards of equal rank compare as 0, and
		/// Array.Sort is not stable, so their relative order is not fixed.
		/// </summary>
		static int CompareByRank(short first, short second)
		{
			short firstRank = (short)(first % 13);
			short secondRank = (short)(second % 13);
			// Equal ranks are tied whatever the card value, so different suits of one rank are
			// treated as the same.
			if (firstRank == secondRank) 
			{
				return 0;
			} 
			else if (firstRank != 0 && (secondRank == 0 || firstRank <= secondRank)) 
			{
				// Reached when first is nonzero and either second is rank 0 or first is the lower
				// nonzero rank, which places first after second.
				return 1;
			} 
			else 
			{
				return -1;
			}
		}
		/// <summary>
		/// Returns segment 4 of preflopStringValues, which is column 59 with any "||" rewritten to
		/// "|(nn)". If the constructor failed or returned early, the string is empty, splitting
		/// gives one part, and the result is empty.
		/// </summary>
		public string WinningPlayerName
		{
			get
            {
				// Splitting keeps empty entries, so empty segments such as the cash-game segment 3
				// still count toward the index.
				string[] parts = preflopStringValues.Split(new string[] { "||" }, StringSplitOptions.None);
                if (parts.Length < 5)
                {
                    return string.Empty;
                }
                return parts[4];
			}
		}
		/// <summary>
		/// Chooses the card count from the 0xff markers: a set fourth card means four cards,
		/// otherwise a set second card means two, otherwise an empty array. The result is a new
		/// array sorted by CompareByRank.
		/// </summary>
		public short[] WinningHoleCards
		{
			get 
	        	{
				if (winningHoleCard4 != 0xff) 
				{
					short[] cards = new short[]{ winningHoleCard1, winningHoleCard2, winningHoleCard3, winningHoleCard4 };
					// Sorting a fresh array leaves the stored winning-card fields in their
					// original order.
					Array.Sort(cards, CompareByRank);
					return cards;
				} 
				else if (winningHoleCard2 != 0xff) 
				{
					short[] cards = new short[]{ winningHoleCard1, winningHoleCard2 };
					Array.Sort(cards, CompareByRank);
					return cards;
				} 
				else 
				{
					// No winning cards were parsed, either because the column was empty or because
					// parsing stopped before reaching it.
					return new short[0];
				}
				
	        	}       		
		}
		/// <summary>
		/// Divides the stored integer by 100.0, the same scaling used for accurateRakeAmount.
		/// </summary>
		public decimal WinningPlayerNetAmountWon
		{
			get
			{
				// For example, 1234 stored gives 12.34.
				return winningPlayerNetAmountWonInCents / new decimal(1000,0,0,false,1);
			}
		}
		/// <summary>
		/// Gathers the board for ScoreStraightDraws: each flop, turn and river card is read from
		/// boardCards by position, or left at -1 when that street was not seen. The street is
		/// passed as its enum value cast to int.
		/// </summary>
		public int GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType straightType,SelvoLio.StreetType street)
		{
			int streetIndex = (int)street;
			int flopCard1 = -1;
			int flopCard2 = -1;
			int flopCard3 = -1;
			int turnCard = -1;
			int riverCard = -1;
			// Board positions are fixed, with 0 to 2 for the flop, 3 for the turn and 4 for the
			// river, so boardCards must hold at least that many cards for every seen street.
			if (SawFlop) 
			{
				flopCard1 = boardCards[0];
				flopCard2 = boardCards[1];
				flopCard3 = boardCards[2];			
			}
			if (SawTurn) 
			{
				turnCard = boardCards[3];
			}
			if (SawRiver) 
			{
				riverCard = boardCards[4];
			}
			string typeName;
			// Turns the enum into the text label the scorer expects; any value not listed falls
			// back to "Gutshot".
			switch (straightType) 
			{
			case SelvoLio.StraightType.Gutshot:
				{
					typeName = "Gutshot";
					break;
				}
			case SelvoLio.StraightType.MadeStraight:
				{
					typeName = "Made Straight";
					break;
				}
			case SelvoLio.StraightType.NutStraight:
				{
					typeName = "Nut Straight";
					break;
				}
			case SelvoLio.StraightType.OpenEnded:
				{
					typeName = "Open Ended";
					break;
				}
			default:
				{
					typeName = "Gutshot";
					break;
				}
			}
			// The street argument only selects which street ScoreStraightDraws is asked about; the
			// cards of every seen street are passed regardless of that choice.
			return ScoreStraightDraws(flopCard1,flopCard2,flopCard3,turnCard,riverCard,streetIndex,typeName);			
		}

		/// <summary>
		/// The properties below fix the draw type and, for the street-specific ones, the street,
		/// then delegate to the methods in this file.
		/// </summary>
		public int GutshotStraightDrawsToBeatNuts
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.Gutshot);
			}
		}

		public int GutshotStraightDrawsToBeatNutsOnFlop
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.Gutshot, SelvoLio.StreetType.Flop);
			}
		}

		public int GutshotStraightDrawsToBeatNutsOnTurn
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.Gutshot, SelvoLio.StreetType.Turn);
			}
		}

		public int GutshotStraightDrawsToBeatNutsOnRiver
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.Gutshot, SelvoLio.StreetType.River);
			}
		}

		public int OpenEndedStraightDrawsToBeatNuts
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.OpenEnded);
			}
		}

		public int OpenEndedStraightDrawsToBeatNutsOnFlop
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.OpenEnded, SelvoLio.StreetType.Flop);
			}
		}

		public int OpenEndedStraightDrawsToBeatNutsOnTurn
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.OpenEnded, SelvoLio.StreetType.Turn);
			}
		}

		public int OpenEndedStraightDrawsToBeatNutsOnRiver
		{
			get
			{
				return GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType.OpenEnded, SelvoLio.StreetType.River);
			}
		}

		/// <summary>
		/// Picks a street by checking SawFlop first, so a hand that saw the flop always gets the
		/// flop result; turn and river are tried only when SawFlop is false. It returns 0 when none
		/// of the three checks passes.
		/// </summary>
		public int GetNumberOfStraightDrawsToBeatNuts(SelvoLio.StraightType straightType)
		{
			if (SawFlop)
			{
				return GetNumberOfStraightDrawsToBeatNuts(straightType, SelvoLio.StreetType.Flop);	
			}
			if (SawTurn)
			{
				return GetNumberOfStraightDrawsToBeatNuts(straightType, SelvoLio.StreetType.Turn);
			}
			if (SawRiver)
			{
				return GetNumberOfStraightDrawsToBeatNuts(straightType, SelvoLio.StreetType.River);
			}
			return 0;
		}

		/// <summary>
		/// These four properties differ only in the StraightType passed to
		/// GetNumberOfStraightDraws.
		/// </summary>
		public int GutshotStraightDraws
		{
			get
			{
				return GetNumberOfStraightDraws(SelvoLio.StraightType.Gutshot);
			}

		}

		public int MadeStraightDraws
		{
			get
			{
				return GetNumberOfStraightDraws(SelvoLio.StraightType.MadeStraight);
			}

		}

		public int NutStraightDraws
		{
			get
			{
				return GetNumberOfStraightDraws(SelvoLio.StraightType.NutStraight);
			}

		}

		public int OpenEndedStraightDraws
		{
			get
			{
				return GetNumberOfStraightDraws(SelvoLio.StraightType.OpenEnded);
			}

		}

		/// <summary>
		/// Same board gathering and label mapping as GetNumberOfStraightDrawsToBeatNuts, but sends
		/// a count of seen streets to ScoreStraightPotential instead of a street index.
		/// </summary>
		public int GetNumberOfStraightDraws(SelvoLio.StraightType straightType)
		{
			// 0 when no board street was seen, then raised to 1, 2 or 3 by the flop, turn and
			// river checks in that order, so the last street seen sets the count; for example, a
			// hand that saw the turn but not the river gives 2.
			int streetCount = 0;
			int flopCard1 = -1;
			int flopCard2 = -1;
			int flopCard3 = -1;
			int turnCard = -1;
			int riverCard = -1;
			if (SawFlop) 
			{
				flopCard1 = boardCards[0];
				flopCard2 = boardCards[1];
				flopCard3 = boardCards[2];
				streetCount = 1;
			}
			if (SawTurn) 
			{
				turnCard = boardCards[3];
				streetCount = 2;
			}
			if (SawRiver) 
			{
				riverCard = boardCards[4];
				streetCount = 3;
			}
			string typeName;
			switch (straightType) 
			{
			case SelvoLio.StraightType.Gutshot:
				{
					typeName = "Gutshot";
					break;
				}
			case SelvoLio.StraightType.MadeStraight:
				{
					typeName = "Made Straight";
					break;
				}
			case SelvoLio.StraightType.NutStraight:
				{
					typeName = "Nut Straight";
					break;
				}
			case SelvoLio.StraightType.OpenEnded:
				{
					typeName = "Open Ended";
					break;
				}
			default:
				{
					typeName = "Gutshot";
					break;
				}
			}
			// Unseen board positions are passed as -1, as in the nut-draw method above.
			return ScoreStraightPotential(flopCard1,flopCard2,flopCard3,turnCard,riverCard,streetCount,typeName);
		}
	}

}
