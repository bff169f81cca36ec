/*
 * Parses hand histories whose header lines follow the Full Tilt Poker game format, where most
 * lines carry HTML markup with names after "&nbsp;" and values ending at "<". SplitUpMultipleHands
 * cuts raw text into single hands at header lines, and each Parse* override reads the line array
 * of one hand. The first line holds the date, hand id, game type, stakes, dealer seat and
 * tournament marker, while later lines hold seats, stacks, actions, board and cards. IsTournament
 * is read in three places, so that cash stacks, blinds, antes and action amounts are all divided
 * by 100 together while tournament chips stay as written.
 */
namespace BossMediaParser
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Text.RegularExpressions;

  using HandHistories.Objects.Actions;
  using HandHistories.Objects.Cards;
  using HandHistories.Objects.GameDescription;
  using HandHistories.Objects.Players;
  using HandHistories.Parser.Parsers;
  using HandHistories.Parser.Parsers.Exceptions;
  using HandHistories.Parser.Utils;

  using LeakBuster.Entities;
  using LeakBuster.Common.Extensions;
  using LeakBuster.Common.Log;
  using HandHistories.Objects.Hand;

  using HandHistories.Parser.Parsers.Base;

  /// <inheritdoc />
  internal class BossMediaHandParser : HandHistoryParserBase
  {
    #region Fields

    /// <summary>
    /// Marks the first line of a hand; the captured digits are the game number, but only IsMatch is
    /// used here, to find where one hand ends and the next begins.
    /// </summary>
    private static readonly Regex HandStartRegex = new Regex(@"Full\sTilt\sPoker\sGame\s#(\d+):", RegexOptions.Compiled);

    #endregion

    #region Public Properties

    /// <inheritdoc />
    public override EnumPokerSites SiteName => EnumPokerSites.BossMedia;

    #endregion
    #region Public Methods and Operators

    /// <inheritdoc />
    public override bool SupportsCashGames()
    {
      // Cash games and tournaments are both accepted; IsTournament tells them apart by the first
      // line of each hand.
      return true;
    }

    /// <inheritdoc />
    public override bool SupportsTournaments()
    {
      return true;
    }

    /// <inheritdoc />
    public override bool SupportsUncalledBets()
    {
      return true;
    }

    /// <inheritdoc />
    public override bool SupportsRake()
    {
      return true;
    }

    /// <inheritdoc />
    public override IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
    {
      //***15:00 ET - Saturday, January 7, 2017 Full Tilt Poker Game #17471023052: Table Ohio V - 25/50 - No Limit Hold'em - Dealer: Seat 8
      //  ***15:03 ET - Saturday, January 7, 2017 Full Tilt Poker Game #17471156541: Table Bryant [23] - 10/20 - NL Hold'em - 4h 29m into match - Pot: 2.8K - Dealer: Seat 4
      var handsList = rawHandHistories.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

      // Collects the lines of the current hand; each line is re-added with AppendLine, so output
      // hands use Environment.NewLine endings whatever the input used.
      var sb = new StringBuilder();

      for(var i = 0; i < handsList.Length; i++)
      {
        // The first line never closes a hand, so input that starts with a header does not yield an
        // empty hand before it.
        if(i > 0)
        {
          if(HandStartRegex.IsMatch(handsList[i]))
          {
            // Lazy iterator: the finished hand is handed out before the header line that started
            // the next one is added below.
            yield return sb.ToString();
            sb.Clear();
          }
        }

        sb.AppendLine(handsList[i]);
      }

      // Yields the last hand, which has no following header to close it; an input with no
      // non-empty lines yields nothing.
      if(sb.Length > 0)
        yield return sb.ToString();
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public override bool IsValidHand(string[] handLines)
    {
      return IsValidOrCanceledHand(handLines, out _);
    }

    public override bool IsValidOrCanceledHand(string[] orig, out bool canceled)
    {
      // No hand is ever reported as canceled by this parser.
      canceled = false;
      // A hand is valid only if its first line has the game header and its last line has the
      // closing game id line; the array must hold at least one line or the index throws.
      return orig[0].Contains("Full Tilt Poker") && orig[0].Contains("Game #")
        && orig[orig.Length - 1].Contains("Full Tilt Poker") 
        && orig[orig.Length - 1].Contains("Game ID");
    }

    /// <inheritdoc />
    protected override BoardCards ParseCommunityCards(string[] handLines)
    {
      // Starts from an empty preflop board and adds cards from every "** Board **" line in order,
      // so flop, turn and river lines build up the board.
      var board = BoardCards.ForPreflop();

      for(var i = 0; i < handLines.Length; i++)
      {
        var line = handLines[i];

        if(!line.ContainsIgnoreCase("** Board **"))
          continue;

        var cards = CardGroup.Parse(ExtractCards(line));
        board.AddCards(cards);

        // Stops once five cards are present, so any later board lines are not read.
        if(board.Count == 5)
          break;
        }

      return board;
    }

    /// <summary>
    /// Removes the unicode bit which represents card suites. This creates a string like 7848495358 which represents the ASCII values of each character pair.
    /// This method parses this by removing 88 (which is the card back i.e ?) before outputting 7H4C5X
    /// </summary>
    /// <param name="holeCards"></param>
    /// <returns></returns>
    private string DecodeCards(string holeCards)
    {
      holeCards = holeCards.Replace("Dealt to 磁acasicBoy [2s Ad]", string.Empty).Replace("Dealt to Zaikak [2h Ts]", string.Empty).Replace("<font", string.Empty);
      // After the listed fragments are removed, the text is split on spaces; only when the first
      // word has exactly four characters is it treated as encoded, otherwise it is returned
      // unchanged.
      var words = holeCards.Split(' ');

      if(words.Length > 0 && words[0].Length == 4)
      {
        holeCards = String.Empty;

        foreach (var item in words)
        {
          // Each four-character word is read as two two-digit numbers; a shorter word would make
          // Substring throw, and non-digits would make Convert.ToInt32 throw.
          var card1 = item.Substring(0, 2);
          var card2 = item.Substring(2, 2);

          var value1 = Convert.ToInt32(card1);
          var value2 = Convert.ToInt32(card2);

          // If either number of the pair is 88, both characters of that word are dropped, so a
          // hidden card yields no text at all.
          if(value1 == 88 || value2 == 88)
            continue;

          holeCards += Convert.ToChar(value1).ToString(CultureInfo.InvariantCulture);
          holeCards += Convert.ToChar(value2).ToString(CultureInfo.InvariantCulture);
        }
      }

      return holeCards;
    }

    /// <summary>
    /// Extracts the cards between &amp;nbsp; and &lt;font
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private string ExtractCards(string line)
    {
      // Both board lines and summary lines pass through here, so their card text is decoded the
      // same way as dealt cards.
      return DecodeCards(line.TakeBetween("&nbsp;", "<font", false, true, StringComparison.OrdinalIgnoreCase));
    }

    /// <inheritdoc />
    protected override DateTime ParseDateUtc(string[] handLines)
    {
      // Takes everything on the header line before the game marker, such as "***15:00 ET -
      // Saturday, January 7, 2017", leading asterisks included.
      var dateString = handLines[0].TakeBetween(string.Empty, " Full Tilt Poker Game #", false, false, StringComparison.Ordinal);
      if(string.IsNullOrEmpty(dateString))
      {
        // An empty result means the marker was missing or nothing preceded it.
        throw new ParseHandDateException(handLines[0], "DateTimeUTC stage 1 returned null.");
      }

      // Once leading asterisks are trimmed the text must match one of these patterns, for example
      // "15:00 ET - Saturday, January 7, 2017" or "3:00 PM ET - Saturday, January 07, 2017".
      if(!DateTime.TryParseExact(dateString.Trim().TrimStart('*'), new[] { "H:mm 'ET - 'dddd', 'MMMM d, yyyy", "h:mm tt 'ET - 'dddd', 'MMMM dd, yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTime))
      {
        throw new ParseHandDateException(handLines[0], "DateTimeUTC stage 2 returned null. Stage 1= " + dateString + ".");
      }

      // DateTimeStyles.None gives an Unspecified kind, which is converted from Eastern time to UTC.
      return NormalizationHelpers.TimeZoneHelper.ConvertToUtc(dateTime, TimeZones.TimeZoneName.EST);
    }

    /// <inheritdoc />
    protected override int ParseDealerPosition(string[] handLines)
    {
      foreach (var line in handLines)
      {
        if(line.ContainsIgnoreCase(" - Dealer: Seat"))
        {
          // Reads the text after "Seat" up to "<"; int.TryParse accepts the surrounding spaces, so
          // "- Dealer: Seat 3<" gives 3.
          var dealerPositionString = line.TakeBetween("- Dealer: Seat", "<", false, false, StringComparison.Ordinal);
          if(string.IsNullOrEmpty(dealerPositionString))
          {
            throw new DealerPositionException(line, "Could not locate String for Dealer Position.");
          }

          int dealerPos;
          if(!int.TryParse(dealerPositionString, out dealerPos))
          {
            throw new DealerPositionException(line, "Could not parse Dealer Position.");
          }

          // Seat numbers in the text are shifted up by one, so Seat 8 becomes position 9, matching
          // the seat + 1 used in ParsePlayers.
          return dealerPos + 1;
        }
      }

      // Reached only when no line carries the dealer marker.
      throw new DealerPositionException(handLines[0], "Could not locate Dealer Seat.");
    }

    /// <inheritdoc />
    protected override GameType ParseGameType(string[] handLines)
    {
      var line1 = handLines[0];

      // Hi/Lo is tested first so that "Omaha H/L" is not taken for plain Omaha, and Omaha is
      // tested before Hold'em so each header gets exactly one game.
      var isOmahaHiLo = line1.ContainsIgnoreCase("Omaha H/L") || line1.ContainsIgnoreCase("Omaha Hi/Lo");
      var isOmaha = !isOmahaHiLo && line1.ContainsIgnoreCase("Omaha");
      var isHoldem = !isOmaha && line1.ContainsIgnoreCase("Hold'em");

      if(!isOmahaHiLo && !isOmaha && !isHoldem)
      {
        throw new UnrecognizedGameTypeException(line1, "GameType of a hand line 1 returned null.");
      }

      // Pot Limit wins over Fixed Limit if both appear; when neither appears the game is treated
      // as No Limit.
      var isPotLimit = line1.ContainsIgnoreCase("Pot Limit");
      var isFixedLimit = !isPotLimit && line1.ContainsIgnoreCase("Fixed Limit");

      if(isOmahaHiLo)
      {
        if(isFixedLimit)
          return GameType.FixedLimitOmahaHiLo; // Omaha HiLo is Capped

        return isPotLimit ? GameType.PotLimitOmahaHiLo : GameType.NoLimitOmahaHiLo;
      }

      if(isOmaha)
      {
        if(isFixedLimit)
          return GameType.FixedLimitOmaha;

        return isPotLimit ? GameType.PotLimitOmaha : GameType.NoLimitOmaha;
      }

      if(isFixedLimit)
        return GameType.FixedLimitHoldem;

      return isPotLimit ? GameType.PotLimitHoldem : GameType.NoLimitHoldem;
    }

    /// <inheritdoc />
    protected override List<HandAction> ParseHandActions(string[] handLines, GameType gameType = GameType.Unknown)
    {
      // Walks the lines once, tagging each action with the current street; nothing is done for
      // lines that match no keyword.
      var handActions = new List<HandAction>();

      var street = Street.Preflop;
      var receivedAWinForThisHand = false;

      for(var i = 0; i < handLines.Length; i++)
      {
        var line = handLines[i];

        #region Street Transitions

        if(line.ContainsIgnoreCase("** Board **"))
        {
          // Each board line moves the street to the next Street value, so the first board line
          // starts the flop, the second the turn, the third the river.
          street++;
          continue;
        }

        // Ordering here moves wins to the end once the list reaches the summary; OrderBy
        // is stable, so all other actions keep their parse order.
        if(!receivedAWinForThisHand && line.ContainsIgnoreCase("*** SUMMARY ***"))
        {
          // We only want to order the hand actions once, at the end of the hand.
          handActions = handActions.OrderBy(x => x.HandActionType == HandActionType.WINS).ToList();
        }

        #endregion

        #region Action lines

        // Lines containing "** " are only checked for blinds and posts, so fold, call or other
        // keywords on such lines are not recorded.
        if(line.ContainsIgnoreCase("** "))
        {
          // The first matching keyword decides the type, so the order of these tests matters when
          // a line holds more than one.
          if(line.ContainsIgnoreCase("** Small Blind ["))
            AddHandAction(line, HandActionType.SMALL_BLIND, handActions, street);
          else if(line.ContainsIgnoreCase("** Big Blind ["))
            AddHandAction(line, HandActionType.BIG_BLIND, handActions, street);
          else if(line.ContainsIgnoreCase("(posts"))
            AddHandAction(line, HandActionType.POSTS, handActions, street);
        }
        else if(line.ContainsIgnoreCase("(straddle"))
          AddHandAction(line, HandActionType.STRADDLE, handActions, street);
        else if(line.ContainsIgnoreCase("(ante"))
          AddHandAction(line, HandActionType.ANTE, handActions, street);
        else if(line.ContainsIgnoreCase("(fold"))
          AddHandAction(line, HandActionType.FOLD, handActions, street);
        else if(line.ContainsIgnoreCase("(call"))
          AddHandAction(line, HandActionType.CALL, handActions, street);
        else if(line.ContainsIgnoreCase("(check"))
          AddHandAction(line, HandActionType.CHECK, handActions, street);
        else if(line.ContainsIgnoreCase("(raise"))
          AddHandAction(line, HandActionType.RAISE, handActions, street);
        else if(line.ContainsIgnoreCase("(bet"))
          AddHandAction(line, HandActionType.BET, handActions, street);
        else if(line.ContainsIgnoreCase("collected"))
          AddHandAction(line, HandActionType.WINS, handActions, street);

        #endregion
      }

      // Applied after all lines, wins included, so every cash amount is scaled once; for example
      // 150 becomes 1.5.
      if(!IsTournament(handLines))
      {
        // non-tournaments need to be divided by 100
        handActions.ForEach(action => action.Amount /= 100);
      }

      return handActions;
    }

    private void AddHandAction(string line, HandActionType handActionType, List<HandAction> handActions, Street street)
    {
      // The amount is the text after ")" up to "<", or to the end of the line when nothing is
      // found before "<".
      var actionAmountString = line.TakeBetween(")", "<", false, false, StringComparison.OrdinalIgnoreCase);
      if(string.IsNullOrEmpty(actionAmountString))
        actionAmountString = line.TakeBetween(")", string.Empty, false, false, StringComparison.OrdinalIgnoreCase);

      // If parsing fails the out value is zero, so folds and checks without a number get an amount
      // of 0 instead of throwing.
      decimal.TryParse(actionAmountString, out var amount);

      // The player name sits between "&nbsp;" and the next "<"; lines without it throw below.
      var playerName = line.TakeBetween("&nbsp;", "<", false, false, StringComparison.OrdinalIgnoreCase);

      if(string.IsNullOrEmpty(playerName))
      {
        throw new HandActionException(line, "Could not locate PlayerName.");
      }

      HandAction action;
      if (handActionType == HandActionType.WINS)
      {
        // Wins are not tied to a street and are all put in pot 1; other actions keep the street in
        // force when the line was read.
        action = new WinningsAction(playerName, handActionType, amount, potNumber: 1);
      }
      else
      {
        action = new HandAction(playerName, handActionType, amount, street);
      }

      handActions.Add(action);
    }

    /// <inheritdoc />
    protected override string ParseHandId(string[] handLines)
    {
      // Reads the text between "Game #" and the first ":", e.g. "17471023052" from the header.
      var handString = handLines[0].TakeBetween("Game #", ":", false, false, StringComparison.OrdinalIgnoreCase);
      if(string.IsNullOrEmpty(handString))
      {
        throw new HandIdException(handLines[0], "HandId stage 1 returned null.");
      }

      handString = handString.Replace("Full Tilt Poker", string.Empty);

      long handId;
      // The id must parse as a long to be accepted, but the string itself is returned, so leading
      // zeros or signs are kept as written.
      if(!long.TryParse(handString, out handId))
      {
        throw new HandIdException(handLines[0], "Could not parse HandId. Stage 1 returned=" + handString + ".");
      }

      return handString;
    }

    /// <inheritdoc />
    protected override string ParseHoleCards(string[] handLines, PlayerList playerList)
    {
      for(var i = 0; i < handLines.Length; i++)
      {
        var line = handLines[i];

        // Only summary lines are used; the first whose named player is in the list gets the cards,
        // and that player's name is returned as the hero.
        if(line.ContainsIgnoreCase("*** SUMMARY ***"))
        {
          var holeCards = HoleCards.FromCards(ExtractCards(line));
          // The name here ends at "[", unlike action lines where it ends at "<".
          var playerName = line.TakeBetween("&nbsp;", "[", false, false, StringComparison.OrdinalIgnoreCase);

          var player = playerList.FirstOrDefault(x => x.PlayerName == playerName);
          if(player == null)
          {
            LogProvider.Log.Warn(this, $"Cannot find player named '{playerName}' in our HandHistory; ignoring the cards for now");
            // An unknown name is logged and skipped, and the search goes on to later summary
            // lines.
            continue;
          }

          player.HoleCards = holeCards;

          return playerName;
        }
      }

      // No usable summary line means no hero, shown as null.
      return null;
    }

    protected override Limit ParseLimit(string[] handLines)
    {
      // Read first because blinds and ante are only scaled down for cash games.
      var isTournament = IsTournament(handLines);

      // The stakes are read as the first pair of numbers joined by '/', so at least two parts are
      // needed; for example "25/50" gives blinds 25 and 50.
      var limitMatch = Regex.Match(handLines[0], @"([\d,.]+)/([\d,.]+)");
      // With no match the array stays empty, which the length check below turns into a
      // LimitException.
      var limitStringArray = limitMatch.Success ? new[] { limitMatch.Groups[1].Value, limitMatch.Groups[2].Value } : new string[0];

      // Only the first number pair on the header counts, so "10/20" in a tournament header sets
      // blinds 10 and 20.
      if(limitStringArray.Length < 2)
        throw new LimitException(handLines[0], "Limit array does not contain at least 2 strings");

      decimal smallBlind;
      if(!decimal.TryParse(limitStringArray[0], out smallBlind))
        throw new LimitException(handLines[0], "Could not parse SmallBlind value '" + limitStringArray[0] + "'");

      decimal bigBlind;
      if(!decimal.TryParse(limitStringArray[1], out bigBlind))
        throw new LimitException(handLines[0], "Could not parse BigBlind value '" + limitStringArray[1] + "'");

      var anteString = handLines[0].TakeBetween(" - Ante ", string.Empty, true, false, StringComparison.OrdinalIgnoreCase);
      // When markup follows the ante, the value is cut again at "<" so the markup is not parsed as
      // part of the number.
      if(anteString.Contains("<"))
      {
        anteString = anteString.TakeBetween(" - Ante ", "<", true, false, StringComparison.OrdinalIgnoreCase);
      }

      decimal ante = 0;
      // A missing ante leaves 0, and a zero ante also makes the limit report no ante.
      if(!string.IsNullOrEmpty(anteString))
      {
        if(!decimal.TryParse(anteString, out ante))
          throw new LimitException(handLines[0], "Could not parse Ante value '" + anteString + "'");
      }

      // Cash stakes are scaled to currency units, so "25/50" with ante 5 becomes 0.25/0.50 with
      // ante 0.05.
      if(!isTournament)
      {
        // non-tournaments need to be divided by 100
        smallBlind /= 100;
        bigBlind /= 100;
        ante /= 100;
      }

      var currencyString = handLines[0].TakeBetween("starts at the table with ", "<", false, false, StringComparison.OrdinalIgnoreCase);
      // The currency symbol is the text after "starts at the table with " up to "<" on the first
      // line.
      var currency = GetCurrency(currencyString);

      return HandHistories.Objects.GameDescription.Limit.FromSmallBlindBigBlind(smallBlind, bigBlind, currency, ante != decimal.Zero, ante);
    }

    /// <inheritdoc />
    protected override PlayerList ParsePlayers(string[] handLines)
    {
      var isTournament = IsTournament(handLines);

      // Read in all player names
      var newPlayerList = new PlayerList();
      // Names already added are remembered so a player listed twice is only added once, with the
      // first seat and stack found.
      var strList = new HashSet<string>();

      // Every line from the second up to the "Dealing down cards" marker must be a player line;
      // any line without a name there throws.
      for(var i = 1; i < handLines.Length; i++)
      {
        var line = handLines[i];

        if(handLines[i].ContainsIgnoreCase("** Dealing down cards **"))
          break;

        var playerName = line.TakeBetween("<font color='#FFFFFF'>&nbsp;", "[", false, false, StringComparison.OrdinalIgnoreCase);
        var seatString = line.TakeBetween("[Seat: ", "<", false, false, StringComparison.OrdinalIgnoreCase);
        var stackString = line.TakeBetween("[Stack: ", "<", false, false, StringComparison.OrdinalIgnoreCase);
        
        if(string.IsNullOrEmpty(playerName))
        {
          throw new PlayersException(line, "Could not parse Player Line.");
        }

        if(strList.Contains(playerName))
        {
          continue;
        }

        int seat;
        // The seat and stack must parse; otherwise the whole hand fails with a PlayersException.
        if(!int.TryParse(seatString, out seat))
        {
          throw new PlayersException(line, "Could not parse Player Seat.");
        }

        decimal playerStack;
        if(!decimal.TryParse(stackString, out playerStack))
          throw new PlayersException(line, "Could not parse player stack.");

        // non-tournaments need to be divided by 100
        newPlayerList.Add(new Player(playerName, isTournament ? playerStack : playerStack / 100, seat + 1));

        strList.Add(playerName);
      }

      for(var i = handLines.Length - 1; i > 0; i--)
      {
        var line = handLines[i];

        if(line.ContainsIgnoreCase("** Dealing Pre-Flop **"))
          break;

        // Only markup lines with "&nbsp;" can name a player, so other lines are skipped.
        if(!line.ContainsIgnoreCase("&nbsp;"))
          continue;

        if(line.ContainsIgnoreCase("** Dealt to "))
        {
          var playerName = line.TakeBetween("<font color='#FFFFFF'>&nbsp;", "** Dealt to ", false, false, StringComparison.OrdinalIgnoreCase);
          var cards = ParseDealtCards(line);

          if(!string.IsNullOrEmpty(cards))
          {
            // Because lines are read bottom-up, when a player has several card lines the one
            // nearest the marker is applied last and is kept.
            var player = newPlayerList[playerName];
            // Cards for a name that yields no player are dropped.
            if(player != null)
              player.HoleCards = HoleCards.FromCards(cards);
          }
        }
        else if(line.ContainsIgnoreCase("** Shown to "))
        {
          var playerName = line.TakeBetween("<font color='#FFFFFF'>&nbsp;", "** Shown to ", false, false, StringComparison.OrdinalIgnoreCase);
          var cards = ParseShownCards(line);

          if(!string.IsNullOrEmpty(cards))
          {
            var player = newPlayerList[playerName];
            if(player != null)
              player.HoleCards = HoleCards.FromCards(cards);
          }
        }

      }

      return newPlayerList;
    }

    private string ParseDealtCards(string line)
    {
      // Takes the text inside the brackets, or everything after "[" when no closing bracket is
      // found.
      var holeCards = line.TakeBetween("[", "]", false, false, StringComparison.OrdinalIgnoreCase);
      if(string.IsNullOrEmpty(holeCards))
      {
        holeCards = line.TakeBetween("[", string.Empty, false, false, StringComparison.OrdinalIgnoreCase);
      }

      return DecodeCards(holeCards);
    }

    private string ParseShownCards(string line)
    {
      // Tries three bounds in turn: "Shown to " up to "]", then up to "and", then from "." up to
      // "and"; the first non-empty result is decoded.
      var holeCards = line.TakeBetween("Shown to ", "]", false, false, StringComparison.OrdinalIgnoreCase);
      if(string.IsNullOrEmpty(holeCards))
      {
        holeCards = line.TakeBetween("Shown to ", "and", false, false, StringComparison.OrdinalIgnoreCase);
        if(string.IsNullOrEmpty(holeCards))
        {
          holeCards = line.TakeBetween(".", "and", false, false, StringComparison.OrdinalIgnoreCase);
        }
      }

      return DecodeCards(holeCards);
    }

    /// <inheritdoc />
    protected override PokerFormat ParsePokerFormat(string[] handLines)
    {
      // The format follows the same tournament marker used for the divide-by-100 rule.
      return IsTournament(handLines) ? PokerFormat.Tournament : PokerFormat.CashGame;
    }

    /// <inheritdoc />
    protected override SeatType ParseSeatType(string[] handLines)
    {
      // If the text after "Game #" parses as a number it is taken as the table size; otherwise
      // seats are counted.
      var data = handLines[0].TakeBetween("Game #", string.Empty, true, false, StringComparison.Ordinal).Trim();
      if(!string.IsNullOrEmpty(data))
      {
        if(int.TryParse(data, out var max))
          return SeatType.FromMaxPlayers(max);
      }

      // Distinct seat strings are collected from the player lines up to the "Dealing down cards"
      // marker.
      var seats = new HashSet<string>();
      for(var i = 1; i < handLines.Length; i++)
      {
        if(handLines[i].ContainsIgnoreCase("** Dealing down cards **"))
          break;

        var line = handLines[i];

        var seat = line.TakeBetween("[Seat: ", "<", false, false, StringComparison.Ordinal);
        if(!string.IsNullOrEmpty(seat) && !seats.Contains(seat))
          seats.Add(seat);
      }

      int seatNumber;
      // Counts map to sizes: 2 gives heads-up, any other count up to 6 (0, 1 or 3 to 6) gives 6,
      // exactly 10 gives 10, and 7 to 9 or more than 10 give 9.
      if(seats.Count == 2)
      {
        seatNumber = 2; // Heads Up
      }
      else if(seats.Count <= 6)
      {
        seatNumber = 6; // 6 Max
      }
      else
      {
        seatNumber = seats.Count == 10 ? 10 : 9; // Full Ring
      }

      return SeatType.FromMaxPlayers(seatNumber);
    }

    /// <inheritdoc />
    protected override string ParseTableName(string[] handLines)
    {
        // The name runs from "Table " to " [", so "Table Bryant [23]" gives "Bryant".
        return handLines[0].TakeBetween("Table ", " [", false, false, StringComparison.Ordinal);
    }

    /// <inheritdoc />
    protected override TableType ParseTableType(string[] handLines)
    {
      // Every table is reported as a regular table type.
      return TableType.FromTableTypeDescriptions(TableTypeDescription.Regular);
    }

    #endregion

    /// <inheritdoc />
    protected override void ApplyRake(string[] handLines, HandHistorySummary handHistory, string heroName)
    {
      // Rake is only worked out when the summary is a full HandHistory; a plain summary is left
      // unchanged.
      if(handHistory is HandHistory hh)
      {
        HandHistoryUtils.CalculateRake(hh);
      }
    }

    /// <inheritdoc />
    protected override void ApplyUncalledBets(string[] handLines, HandHistory handHistory)
    {
      HandHistoryUtils.CalculateUncalledBets(handHistory);
    }

    private bool IsTournament(string[] handLines)
    {
      // A hand counts as a tournament only when its first line contains "Tournament Name:"; every
      // other hand is treated as a cash game.
      return handLines[0].ContainsIgnoreCase("Tournament Name:");
    }

    private Currency GetCurrency(string currencyString)
    {
      // The symbol must match exactly, so surrounding spaces or markup fall to the default case.
      switch(currencyString)
      {
        case "$":
          return Currency.USD;
        case "竮":
          return Currency.GBP;
        case "€":
          return Currency.EURO;
        default:
          // An unrecognised or empty symbol is logged and treated as USD, so parsing goes on.
          LogProvider.Log.Warn(this, "Unknown currency: " + currencyString);
          return Currency.USD;
      }
    }
  }
}
