/*
 * Turns a parsed hand history into the iPoker XML model and returns it as a serialized string.
 * Convert builds a session header through CreateGeneralSection and a single Game. That game's
 * general part lists players with remapped seats. Its rounds come from CreateRoundsList, which
 * filters actions, groups them by a street index that separates forced bets from other preflop
 * actions, and pairs each round's cards with its actions. One counter, passed by reference,
 * numbers actions continuously across all rounds. CreateGeneralSection also writes the chosen
 * currency back into the input history's buy-in or limit, so converting changes the input object.
 */
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Converters;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Importers.Builders.iPoker.Model;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Action = LeakBuster.Common.Importers.Builders.iPoker.Model.Action;
using HandHistory = HandHistories.Objects.Hand.HandHistory;
using Player = LeakBuster.Common.Importers.Builders.iPoker.Model.Player;

namespace LeakBuster.Common.Importers.Builders.iPoker
{
    /// <summary>
    /// Converter lib structured data into iPoker XML model.
    /// </summary>
    public class HandHistoryToIPokerConverter : IHandHistoryToIPokerConverter
    {
        /// <summary>
        /// Maps parser action types to iPoker ones: posts and straddles are written as big blinds,
        /// and raises as raise-to amounts. CreateRoundsList drops actions whose type has no entry
        /// here, so the indexer in CreateActionsList never meets an unmapped type.
        /// </summary>
        private static readonly Dictionary<HandActionType, ActionType> ActionTypeMap = new Dictionary<HandActionType, ActionType>
        {
            { HandActionType.ANTE, ActionType.Ante },
            { HandActionType.SMALL_BLIND, ActionType.SB },
            { HandActionType.BIG_BLIND, ActionType.BB },
            { HandActionType.POSTS, ActionType.BB },
            { HandActionType.FOLD, ActionType.Fold },
            { HandActionType.CHECK, ActionType.Check },
            { HandActionType.CALL, ActionType.Call },
            { HandActionType.BET, ActionType.Bet },
            { HandActionType.RAISE, ActionType.RaiseTo },
            { HandActionType.ALL_IN, ActionType.AllIn },
            { HandActionType.STRADDLE, ActionType.BB }
        };

        /// <summary>
        /// Streets whose actions are kept. Actions on any other street are discarded, and
        /// CreateCardsList produces no cards for other streets.
        /// </summary>
        private static readonly HashSet<Street> ValidStreetsSet = new HashSet<Street>
        {
            Street.Preflop, Street.Flop, Street.Turn, Street.River
        };

        /// <summary>
        /// Forced preflop actions. GetHandActionTypeStreet puts these under index 0, apart from
        /// voluntary preflop actions at index 1.
        /// </summary>
        private static readonly HashSet<HandActionType> MandatoryPreflopActionsSet = new HashSet<HandActionType>
        {
            HandActionType.ANTE, HandActionType.SMALL_BLIND, HandActionType.BIG_BLIND, HandActionType.POSTS, HandActionType.STRADDLE
        };

        /// <summary>
        /// Board card type for each street. Preflop has no entry because it produces pocket cards
        /// instead.
        /// </summary>
        private static readonly Dictionary<Street, CardsType> StreetCardTypeMap = new Dictionary<Street, CardsType>
        {
            { Street.Flop, CardsType.Flop },
            { Street.Turn, CardsType.Turn },
            { Street.River, CardsType.River }
        };

        /// <summary>
        /// Keyed first by the table's maximum player count, then by the source seat, giving the
        /// seat number written out. For example, on a 6-max table seat 4 becomes 6 and seat 6
        /// becomes 10. Table sizes missing from the map keep their original seat numbers.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, int>> PositionAdjustmentMap = new Dictionary<int, Dictionary<int, int>>
        {
            { 2, new Dictionary<int, int> { { 1, 3 }, { 2, 8 } } },
            { 3, new Dictionary<int, int> { { 1, 2 }, { 2, 4 }, { 3, 7 } } },
            { 4, new Dictionary<int, int> { { 1, 2 }, { 2, 4 }, { 3, 7 }, { 4, 9 } } },
            { 5, new Dictionary<int, int> { { 1, 1 }, { 2, 3 }, { 3, 5 }, { 4, 8 }, { 5, 10 } } },
            { 6, new Dictionary<int, int> { { 1, 1 }, { 2, 3 }, { 3, 5 }, { 4, 6 }, { 5, 8 }, { 6, 10 } } },
            { 7, new Dictionary<int, int> { { 1, 1 }, { 2, 2 }, { 3, 4 }, { 4, 5 }, { 5, 6 }, { 6, 7 }, { 7, 9 } } },
            { 8, new Dictionary<int, int> { { 1, 1 }, { 2, 2 }, { 3, 4 }, { 4, 5 }, { 5, 6 }, { 6, 7 }, { 7, 9 }, { 8, 10 } } },
            { 9, new Dictionary<int, int> { { 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 4 }, { 5, 5 }, { 6, 6 }, { 7, 8 }, { 8, 9 }, { 9, 10 } } }
        };

        public string Convert(HandHistory history)
        {
            // Any exception from building or serializing the model, such as a duplicate player
            // name, is rethrown as LBInternalException with the original as its inner exception.
            try
            {
                // SessionCode falls back to "0" when the identifier is null or empty. The model
                // always holds exactly one game per hand.
                var hand = new Model.HandHistory
                {
                    SessionCode = string.IsNullOrEmpty(history.GameDescription.Identifier)
                        ? "0"
                        : history.GameDescription.Identifier.ToString(),
                    General = CreateGeneralSection(history),
                    Games = new List<Game>
                    {
                        CreateGame(history)
                    }
                };

                return hand.SerializeObject(escapeString: true);
            }
            catch (Exception ex)
            {
                throw new LBInternalException(new NonLocalizableString("Cannot convert history to iPoker model."), ex);
            }
        }

        private General CreateGeneralSection(HandHistory history)
        {
            // Fields with no source in the parsed hand get fixed values. Nickname prefers the Hero
            // object's name, then HeroName, then an empty string.
            var result = new General
            {
                Mode = "Online",
                UncalledBetEnabled = true,
                Chipsin = decimal.Zero,
                Chipsout = decimal.Zero,
                GameCount = 1,
                Awardpoints = 0,
                StatusPoints = 0,
                Ipoints = 0,
                IsAsian = "No",
                MaxPlayers = history.GameDescription.SeatType.MaxPlayers,
                StartDate = history.DateOfHandUtc,
                Duration = "30",
                TableName = history.TableName,
                Nickname = history.Hero != null ?
                    history.Hero.PlayerName : (!string.IsNullOrEmpty(history.HeroName) ? history.HeroName : string.Empty),
                GameType = GetGameType(history)
            };

            // Place falls back to the number of players when FinishPosition is zero or negative.
            // For example, with no finish recorded at a 6-player table, Place is 6.
            if (history.GameDescription.IsTournament)
            {
                // This writes into the input history, so GetBuyIn and GetTotalBuyin read the
                // buy-in with this currency already set.
                history.GameDescription.Tournament.BuyIn.Currency = GetCurrency(history);
                result.TournamentName = history.GameDescription.Tournament.TournamentName;
                result.TournamentCurrency = history.GameDescription.Tournament.BuyIn.Currency.ToString();
                result.TournamentCode = history.GameDescription.Tournament.TournamentId;
                result.Currency = history.GameDescription.Tournament.BuyIn.Currency;
                result.BuyIn = GetBuyIn(history);
                result.TotalBuyIn = GetTotalBuyin(history);
                result.Place = history.GameDescription.Tournament.FinishPosition > 0
                    ? history.GameDescription.Tournament.FinishPosition
                    : history.Players.Count;
                result.Win = history.GameDescription.Tournament.TotalPrize;
            }
            else
            {
                // The currency is written back into the history's limit. The game type then gets
                // the limit as a suffix, e.g. "Holdem, No Limit - " followed by the limit text. If
                // GetGameType returned empty, the result starts with " - ".
                history.GameDescription.Limit.Currency = GetCurrency(history);
                result.Currency = history.GameDescription.Limit.Currency;
                var gameLimit = history.GameDescription.Limit.ToString(CultureInfo.InvariantCulture, appendCurrencySymbol: false, extendedFormat: true);
                result.GameType = result.GameType + (" - " + gameLimit);
                result.Bets = decimal.Zero;
                result.Wins = decimal.Zero;
            }

            return result;
        }

        /// <summary>
        /// Turns every currency except INR into USD. It reads the limit's currency even for
        /// tournament hands.
        /// </summary>
        private Currency GetCurrency(HandHistory history)
        {
            return history.GameDescription.Limit.Currency != Currency.INR
                ? Currency.USD
                : Currency.INR;
        }

        /// <summary>
        /// Builds "symbol+prize+symbol+rake @ 0", and inserts a bounty part for knockout events.
        /// For example, with "$", prize pool 10, rake 1 and bounty 5, the result is "$10+$1+$5 @
        /// 0".
        /// </summary>
        private string GetBuyIn(HandHistory history)
        {
            string currencySymbol = history.GameDescription.Tournament.BuyIn.GetCurrencySymbol();
            string tournamentClass = "0";
            var invariantCulture = CultureInfo.InvariantCulture;

            decimal tournamentPrizePool = history.GameDescription.Tournament.BuyIn.PrizePoolValue;
            decimal tournamentBuyIn = history.GameDescription.Tournament.BuyIn.Rake;
            // Comparing a value to its rounded form tests whether it is whole. Whole amounts print
            // without decimals and others with two: 10 gives "10", 2.5 gives "2.50". Invariant
            // culture keeps the decimal separator a dot.
            string tournamentPrizePoolString = Math.Round(tournamentPrizePool) != tournamentPrizePool
                ? tournamentPrizePool.ToString("0.00", invariantCulture)
                : tournamentPrizePool.ToString("0", invariantCulture);
            string tournamentBuyInString = Math.Round(tournamentBuyIn) != tournamentBuyIn
                ? tournamentBuyIn.ToString("0.00", invariantCulture)
                : tournamentBuyIn.ToString("0", invariantCulture);

            if (history.GameDescription.Tournament.BuyIn.IsKnockout)
            {
                decimal tournamentBounty = history.GameDescription.Tournament.BuyIn.KnockoutValue;
                string tournamentBountyString = Math.Round(tournamentBounty) != tournamentBounty
                    ? tournamentBounty.ToString("0.00", invariantCulture)
                    : tournamentBounty.ToString("0", invariantCulture);

                return string.Format("{0}{1}+{0}{2}+{0}{3} @ {4}", currencySymbol, tournamentPrizePoolString, tournamentBuyInString,
                    tournamentBountyString, tournamentClass);
            }
            else
            {
                return string.Format("{0}{1}+{0}{2} @ {3}", currencySymbol, tournamentPrizePoolString, tournamentBuyInString, tournamentClass);
            }
        }

        /// <summary>
        /// The currency symbol is followed by the total buy-in formatted with invariant culture and
        /// no fixed pattern, unlike the per-part amounts in GetBuyIn.
        /// </summary>
        private string GetTotalBuyin(HandHistory history)
        {
            string tournamentTotalBuyInString = history.GameDescription.Tournament.BuyIn.TotalBuyin().ToString(CultureInfo.InvariantCulture);

            return history.GameDescription.Tournament.BuyIn.GetCurrencySymbol() + tournamentTotalBuyInString;
        }

        /// <summary>
        /// Several variants share one label, e.g. five- and six-card pot-limit Omaha both give
        /// "Omaha, Pot Limit". Any type not listed gives an empty string.
        /// </summary>
        private string GetGameType(HandHistory history)
        {
            switch (history.GameDescription.GameType)
            {
                case GameType.NoLimitHoldem:
                case GameType.NoLimitHoldem6P:
                    return "Holdem, No Limit";
                case GameType.FixedLimitHoldem:
                    return "Holdem, Fixed Limit";
                case GameType.NoLimitOmaha:
                    return "Omaha, No Limit";
                case GameType.PotLimitOmaha:
                case GameType.FiveCardPotLimitOmaha:
                case GameType.SixCardPotLimitOmaha:
                    return "Omaha, Pot Limit";
                case GameType.FixedLimitOmaha:
                case GameType.FiveCardFixedLimitOmaha:
                case GameType.SixCardFixedLimitOmaha:
                    return "Omaha, Fixed Limit";
                case GameType.PotLimitHoldem:
                    return "Holdem, Pot Limit";
                case GameType.NoLimitOmahaHiLo:
                case GameType.CapNoLimitOmahaHiLo:
                    return "NLOmaha-Hi/Lo";
                case GameType.PotLimitOmahaHiLo:
                case GameType.FiveCardPotLimitOmahaHiLo:
                case GameType.SixCardPotLimitOmahaHiLo:
                    return "PLOmaha-Hi/Lo";
                case GameType.FixedLimitOmahaHiLo:
                case GameType.FiveCardFixedLimitOmahaHiLo:
                case GameType.SixCardFixedLimitOmahaHiLo:
                    return "Omaha-Hi/Lo";
            }

            return string.Empty;
        }

        /// <summary>
        /// The dealer flag compares DealerButtonPosition with the original seat number, not the
        /// remapped one.
        /// </summary>
        private List<Player> GetPlayers(HandHistory history)
        {
            var result = new List<Player>();
            Dictionary<int, int> tableSeatReassignSchema;
            // When the table size has no entry, TryGetValue leaves the schema null, and the seat
            // check below then keeps the original seat.
            PositionAdjustmentMap.TryGetValue(history.GameDescription.SeatType.MaxPlayers, out tableSeatReassignSchema);

            foreach (var player in history.Players)
            {
                result.Add(new Player
                {
                    Name = player.PlayerName,
                    Chips = player.StartingStack,
                    Bet = player.Bet,
                    Win = player.Win,
                    Seat = tableSeatReassignSchema != null
                        && tableSeatReassignSchema.ContainsKey(player.SeatNumber)
                            ? tableSeatReassignSchema[player.SeatNumber]
                            : player.SeatNumber,
                    Dealer = history.DealerButtonPosition == player.SeatNumber
                });
            }

            return result;
        }

        private GameGeneral CreateGameGeneralSection(HandHistory history)
        {
            return new GameGeneral
            {
                StartDate = history.DateOfHandUtc,
                Players = GetPlayers(history)
            };
        }

        /// <summary>
        /// Returns the grouping key used for rounds. For example, a preflop call gives 1, a preflop
        /// big blind gives 0, and a flop bet gives the byte value of Street.Flop.
        /// </summary>
        private int GetHandActionTypeStreet(HandAction action)
        {
            if (action.Street == Street.Preflop)
            {
                if (!MandatoryPreflopActionsSet.Contains(action.HandActionType)) // pre-flop
                    return 1;
                else
                    return 0;
            }

            return (byte)action.Street;
        }

        /// <summary>
        /// Each card is written as suit then rank, upper-cased, and the cards are joined with "|".
        /// </summary>
        private string GetCardsValue(IEnumerable<Card> cards)
        {
            return string.Join("|", cards.Select(c => (c.Suit + c.Rank).ToUpper()));
        }

        private string GetCardsValue(HandHistory history, HandHistories.Objects.Players.Player player)
        {
            if (player.hasHoleCards)
            {
                return GetCardsValue(player.HoleCards);
            }
            else
            {
                // Unknown hole cards are masked with "XX": four for PotLimitOmaha and two for
                // every other game type, e.g. "XX|XX".
                int holeCardsCount = history.GameDescription.GameType == GameType.PotLimitOmaha ? 4 : 2;
                return string.Join("|", Enumerable.Repeat("XX", holeCardsCount));
            }
        }

        /// <summary>
        /// Slices the board by position: the flop is the first three cards, the turn the fourth,
        /// the river the fifth. A shorter board yields fewer cards or none.
        /// </summary>
        private IEnumerable<Card> GetStreetCards(IEnumerable<Card> communityCards, Street street)
        {
            switch (street)
            {
                case Street.Flop:
                    return communityCards.Take(3);
                case Street.Turn:
                    return communityCards.Skip(3).Take(1);
                case Street.River:
                    return communityCards.Skip(4).Take(1);
                default:
                    return Enumerable.Empty<Card>();
            }
        }

        /// <summary>
        /// Preflop gives one pocket entry per player, including masked ones. Flop, turn and river
        /// give one board entry. Any other street gives an empty list.
        /// </summary>
        private List<Cards> CreateCardsList(HandHistory history, Street street)
        {
            var result = new List<Cards>();

            if (street == Street.Preflop)
            {
                // pocket cards
                foreach (var player in history.Players)
                {
                    result.Add(new Cards
                    {
                        Player = player.PlayerName,
                        Type = CardsType.Pocket,
                        Value = GetCardsValue(history, player)
                    });
                }
            }
            else if (ValidStreetsSet.Contains(street))
            {
                // flop, turn or river
                result.Add(new Cards
                {
                    Type = StreetCardTypeMap[street],
                    Value = GetCardsValue(GetStreetCards(history.CommunityCards, street))
                });
            }

            return result;
        }

        /// <summary>
        /// Builds one round's actions and numbers them through sharedCounter, which carries over
        /// from earlier rounds. Returns an empty list when no actions were grouped under this
        /// street's index.
        /// </summary>
        private List<Action> CreateActionsList(HandHistory history, Dictionary<int, List<HandAction>> actionsByStreetIndex, Street street, ref int sharedCounter)
        {
            var result = new List<Action>();
            var streetIndex = (byte)street;

            if (!actionsByStreetIndex.ContainsKey(streetIndex))
                return result; // no actions

            // Amount each player has put in on this street, starting at zero and rebuilt on each
            // call. ToDictionary throws on duplicate player names, and Convert wraps that
            // exception.
            var stacks = history.Players.ToDictionary(p => p.PlayerName, p => decimal.Zero);

            // On the preflop round each player starts from their posted blind, so raise-to sums
            // include it. Assignment means a later forced post replaces an earlier one. Antes are
            // not in this list and are not counted.
            if (street == Street.Preflop)
            {
                var blinds = new[] { HandActionType.SMALL_BLIND, HandActionType.BIG_BLIND, HandActionType.POSTS, HandActionType.STRADDLE };

                history.HandActions.Where(a => blinds.Contains(a.HandActionType)).ForEach(action =>
                {
                    if (!stacks.ContainsKey(action.PlayerName))
                    {
                        LBLogExtensions.Warn(LogProvider.Log, this, string.Format("History will be invalid. HandId={0}, player '{1}' has HandActionType {2}",
                            history.HandId, action.PlayerName, action.HandActionType));
                        // Returning from the lambda skips only this action; the remaining blinds
                        // are still applied.
                        return;
                    }

                    stacks[action.PlayerName] = Math.Abs(action.Amount);
                });
            }

            foreach (var action in actionsByStreetIndex[streetIndex])
            {
                var bet = Math.Abs(action.Amount);
                if (!stacks.ContainsKey(action.PlayerName))
                {
                    LBLogExtensions.Warn(LogProvider.Log, this, string.Format("History will be invalid. HandId={0}, player '{1}' has HandActionType {2}",
                        history.HandId, action.PlayerName, action.HandActionType));
                    continue;
                }

                // A raise reports the player's running total on the street. For example, a big
                // blind who posted 2 and raises with amount 6 gives 2 + 6 = 8 as RaiseTo. Every
                // other type reports only its own amount.
                stacks[action.PlayerName] += bet;
                var sum = action.HandActionType == HandActionType.RAISE
                    ? stacks[action.PlayerName]
                    : bet;

                result.Add(new Action
                {
                    No = sharedCounter++,
                    Type = ActionTypeMap[action.HandActionType],
                    Player = action.PlayerName,
                    Sum = sum
                });
            }

            return result;
        }

        /// <summary>
        /// Groups the filtered actions by index and then emits one round for each street from None
        /// through the last street the board reached, even when a round has no actions.
        /// </summary>
        private List<Round> CreateRoundsList(HandHistory history)
        {
            var result = new List<Round>();
            // Filtering on ActionTypeMap here also keeps its indexer from throwing later. The
            // grouping keys match the byte values that CreateActionsList looks up.
            var actionsByStreetIndex = history.HandActions
                .Where(action => ValidStreetsSet.Contains(action.Street)
                                 && ActionTypeMap.ContainsKey(action.HandActionType))
                .GroupBy(GetHandActionTypeStreet) // merge mandatory preflop actions into single pseudo-street
                .ToDictionary(g => g.Key, g => g.ToList());

            // Starts at 0 and is shared by all rounds, so action numbers keep increasing across
            // streets instead of restarting.
            int actionCounter = 0;

            // Each round's No is the street's byte value, the same key CreateActionsList uses to
            // find that round's actions.
            for (Street street = Street.None; street <= history.CommunityCards.Street; street++)
            {
                result.Add(new Round
                {
                    No = (byte)street,
                    Cards = CreateCardsList(history, street),
                    Actions = CreateActionsList(history, actionsByStreetIndex, street, ref actionCounter)
                });
            }

            return result;
        }

        /// <summary>
        /// The game code is the hand id. The player list and rounds are built from the same
        /// history.
        /// </summary>
        private Game CreateGame(HandHistory history)
        {
            return new Game
            {
                GameCode = history.HandId,
                General = CreateGameGeneralSection(history),
                Rounds = CreateRoundsList(history)
            };
        }
    }
}
