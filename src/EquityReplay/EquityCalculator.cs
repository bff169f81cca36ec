/*
 * Splits a hand's money into a main pot and side pots at each all-in amount, works out each pot's
 * equity for the players still contesting it with a native evaluator, and turns those equities
 * into winnings. GetActivePlayers builds one PlayerState per acting player and removes any
 * uncalled bet. PreparePlayers_new_v3 then calls GetOnePot repeatedly, and each call uses up part
 * of every player's committed amount, so the same PlayerState objects are changed and shared by
 * every later step. CalculateEquityForPots fills per-pot equities through
 * SetCardsAndDividePotForPlayers and CalculateAndSetEquity_Native. AdjustForTies reads both dead
 * money and equities, so it depends on AddAdjustmentForRakedPots and the equity pass having run
 * first.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Common.WinApi;
using LeakBuster.Models.Replayer;
using ZalvoTra.Models.Replayer;
using Model.Extensions;
using Card = HandHistories.Objects.Cards.Card;
using TableTypeDescription = HandHistories.Objects.GameDescription.TableTypeDescription;

#endregion

namespace EquityReplay
{
    internal partial class EquityCalculator : IEquitySolver
    {
        #region Private Fields

        /// <summary>
        /// Static, so all instances share it. It becomes true only after LoadNativeLibrary has
        /// loaded the library, and SetCardsAndDividePotForPlayers reads it to choose the native
        /// path.
        /// </summary>
        private static bool _useNativeEquityCalculation;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Each construction tries the library load. Once a load has succeeded, later instances
        /// return early; after a failure, every new instance tries again.
        /// </summary>
        public EquityCalculator()
        {
            LoadNativeLibrary();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Spreads the money missing between the pots and what the winners collected over the pots
        /// as dead money, in proportion to pot size. For example, pots of 60 and 40 with 95
        /// collected give 5 raked, so the pots get dead money of 3 and 2.
        /// </summary>
        private void AddAdjustmentForRakedPots(List<StreetPot> pots, HandHistory handHistory)
        {
            decimal totalPot = pots.Sum(x => x.Pot);

            // A zero total would make the proportional split below divide by zero.
            if (totalPot == decimal.Zero)
            {
                return;
            }

            decimal totalPotRaked = totalPot - handHistory.WinningActions.Sum(x => x.Amount);

            //spread the rake over the pots in proportion to their size
            pots.ForEach(x => x.SetDeadMoney(x.Pot / totalPot * totalPotRaked));
        }

        /// <summary>
        /// Adds to each contributing player's winnings an amount based on their equity share of the
        /// pot net of dead money. For example, with pot 100, no dead money and two tied seats, a
        /// tied player who put in 50 at equity 0.6 gets 10 - 0 = 10. A non-tied player who put in
        /// 50 at equity 0.4 gets -10 + 50 = 40.
        /// </summary>
        private void AdjustForTies(StreetPot pot, HandHistory handHistory, List<int> tieSeatNumbers)
        {
            // With no tied seats, the even split below would divide by zero, so the pot is logged
            // and left unchanged.
            if (tieSeatNumbers.Count == 0)
            {
                LBLogExtensions.Error(LogProvider.Log, string.Format(StringLookup.StringTable.Lookup(37302), pot.GetIndex(), handHistory.HandId));
                return;
            }
            foreach (PlayerState player in pot.GetPlayers())
            {
                // Only players with a recorded contribution in this pot take part. The equity
                // index is the pot index, so equities must already be filled for this pot.
                if (pot.GetContributions().ContainsKey(player))
                {
                    var evenIfPlayerFoldsBeforeShowDown = (pot.Pot - pot.GetDeadMoney()) / tieSeatNumbers.Count - pot.GetContributions()[player];
                    var realWin = (pot.Pot - pot.GetDeadMoney()) * player.GetEquities()[pot.GetIndex()] - pot.GetContributions()[player];

                    if (tieSeatNumbers.Contains(player.GetSeat()))
                    {
                        player.SetWinnings(player.GetWinnings() + (realWin - evenIfPlayerFoldsBeforeShowDown));
                    }
                    else
                    {
                        // Adding the contribution back leaves exactly the player's equity share of
                        // the net pot.
                        player.SetWinnings(player.GetWinnings() + (realWin + pot.GetContributions()[player]));
                    }
                }
            }
        }

        /// <summary>
        /// Pots[0] must exist, since its player list is treated as everyone in the hand.
        /// </summary>
        private void CalculateEquityForPots(List<StreetPot> pots, HandHistory handHistory)
        {
            List<PlayerState> allPlayers = pots[0].GetPlayers();
            // Pots are processed in index order. Cards set for players in earlier pots then count
            // as dead cards when a later side pot excludes those players.
            for (int potNum = 0; potNum < pots.Count; potNum++)
            {
                SetCardsAndDividePotForPlayers(pots[potNum].GetPlayers(), allPlayers, handHistory, potNum);
            }
        }

        /// <summary>
        /// Builds per-player state from game actions only. Committed sums the absolute action
        /// amounts, the last action ends up as the player's final game action, and the seat comes
        /// from the first entry for that name, or 0 if the name is not seated.
        /// </summary>
        private List<PlayerState> GetActivePlayers(HandHistory handHistory)
        {
            Dictionary<string, int> sitNumbers = handHistory.Players.GroupBy(x => x.PlayerName).ToDictionary(x => x.Key, x => x.FirstOrDefault().SeatNumber);
            var activePlayers = new Dictionary<string, PlayerState>();

            foreach (HandAction action in handHistory.HandActions.Where(x => x.IsGameAction))
            {
                PlayerState player;
                if (!activePlayers.TryGetValue(action.PlayerName, out player))
                {
                    PlayerState newPlayer = new PlayerState {Name = action.PlayerName};
                    newPlayer.SetSeat(sitNumbers.ContainsKey(action.PlayerName) ? sitNumbers[action.PlayerName] : 0);
                    player = newPlayer;
                    activePlayers.Add(player.Name, player);
                }

                if (action.IsAllIn || action.IsAllInAction)
                {
                    player.SetIsAllIn(true);
                }

                player.SetCommitted(player.GetCommitted() + Math.Abs(action.Amount));
                player.SetLastAction(action);
            }

            // Takes the uncalled part off the top bettor. For example, with committed amounts of
            // 10, 30 and 80, the difference is 50, so the top bettor drops to 30. When the top two
            // are equal, nothing changes.
            if (activePlayers.Count > 1)
            {
                PlayerState[] activePlayersOrdered = activePlayers.Values.OrderBy(x => x.GetCommitted()).ToArray();
                var uncalledBetSize = activePlayersOrdered[activePlayersOrdered.Length - 1].GetCommitted() - activePlayersOrdered[activePlayersOrdered.Length - 2].GetCommitted();
                if (uncalledBetSize > decimal.Zero)
                {
                    PlayerState biggestBettor = activePlayersOrdered[activePlayersOrdered.Length - 1];
                    biggestBettor.SetCommitted(biggestBettor.GetCommitted() - uncalledBetSize);
                }
            }

            return activePlayers.Values.ToList();
        }

        /// <summary>
        /// Turns sorted shares into totals by repeatedly taking the smallest share, dividing it by
        /// how many tallies remain, dividing by totalTies, and taking that piece off the rest. For
        /// example, shares 2 and 4 become 1 and then 4 - 1 = 3. TotalTies must be non-zero because
        /// decimal division by zero throws, and names must be unique for ToDictionary.
        /// </summary>
        private static Dictionary<string, decimal> MergeWithSameEquityForShowDown(IEnumerable<PlayerTally> playerResults, long totalTies)
        {
            List<PlayerTally> playerResultsOrdered = playerResults.OrderBy(x => x.GetShare()).ToList();
            while (playerResultsOrdered.Count > 0)
            {
                PlayerTally baseResult = playerResultsOrdered.FirstOrDefault();
                baseResult.SetShare(baseResult.GetShare() / playerResultsOrdered.Count);
                baseResult.SetTotal((baseResult.GetShare() + baseResult.Wins) / totalTies);
                playerResultsOrdered.Remove(baseResult);
                playerResultsOrdered.ForEach(x => x.SetShare(x.GetShare() - baseResult.GetShare()));
            }

            return playerResults.Select(x => new {PlayerName = x.GetName(), Equity = x.GetTotal()}).ToDictionary(x => x.PlayerName, x => x.Equity);
        }

        /// <summary>
        /// Works out equity for one pot. If fewer than two players qualify, it returns and the
        /// pot's equities stay as they were.
        /// </summary>
        private void SetCardsAndDividePotForPlayers(List<PlayerState> players, List<PlayerState> allPlayers, HandHistory reference, int potNum)
        {
            var refCards = reference.Players.GroupBy(x => x.PlayerName).ToDictionary(x => x.Key, x => x.FirstOrDefault());

            // A player qualifies when their last action was before the river, was not a fold, and
            // the hand history has their hole cards.
            List<PlayerState> applicablePlayers = players.Where(x => x.GetLastAction().Street != Street.River && !x.GetLastAction().IsFold && refCards.ContainsKey(x.Name) && refCards[x.Name].hasHoleCards).ToList();

            if (applicablePlayers.Count < 2)
            {
                return;
            }

            applicablePlayers.ForEach(p => p.SetHoleCards(refCards[p.Name].HoleCards));

            try
            {
                // The latest street any qualifying player acted on picks the board. When
                // IsStreetPost reports true, the board is cut to that street; otherwise the full
                // board is used.
                Street currentStreet = applicablePlayers.Select(x => x.GetLastAction().Street).Distinct().Max();

                BoardCards boardCards = IsStreetPost(reference.CommunityCards.ToString(), currentStreet) ? reference.CommunityCards.GetBoardOnStreet(currentStreet) : reference.CommunityCards;

                // Dead cards are the known hole cards of players outside this pot.
                Card[] playerCardsAsArray = allPlayers.Except(players).Where(x => x.GetHoleCards() != null).SelectMany(x => x.GetHoleCards()).ToArray();

                if (reference.GameDescription.TableType.Contains(TableTypeDescription.Trophy))
                {
                    // On Trophy tables, a fixed set of cards from the string table is also treated
                    // as dead.
                    playerCardsAsArray = playerCardsAsArray.Concat(DoHandHistoryBugFixForTrophyTables()).ToArray();
                }

                if (_useNativeEquityCalculation)
                {
                    CalculateAndSetEquity_Native(applicablePlayers, currentStreet, boardCards, playerCardsAsArray, potNum);
                }
                else
                {
                    // This is thrown inside the try, so without the native library the pot is only
                    // logged and no equity is set.
                    throw new LBInternalException(new NonLocalizableString("Presumably should not use this code"));
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the hand id and swallowed, so the remaining pots are
                // still processed.
                LBLogExtensions.Error(LogProvider.Log, this, "Failed loading hand hand details for hand id : " + reference.HandId, ex);
            }
        }

        /// <summary>
        /// The results come back in the same order as PlayersCards, so results[i] belongs to
        /// players[i]. Each player's equities array must already hold at least potNum + 1 entries.
        /// </summary>
        private void CalculateAndSetEquity_Native(List<PlayerState> players, Street currentStreet, BoardCards boardCards, Card[] deadCards, int potNum)
        {
            EquitySolverParams parameters = new EquitySolverParams
                                            {
                                                PlayersCards = players.Select(x => x.GetHoleCards()).ToArray(),
                                                BoardCards = boardCards.ToArray(),
                                                Dead = deadCards
                                            };
            EquitySolverResult[] results = CalculateEquity(parameters);
            for (var i = 0; i < players.Count; i++)
            {
                players[i].GetEquities()[potNum] = (decimal)results[i].Equity;
            }
        }

        /// <summary>
        /// Only all-in players cap pots. They are sorted by committed amount in ascending order, so
        /// each pot is capped by the smallest remaining all-in.
        /// </summary>
        private List<StreetPot> PreparePlayers_new_v3(List<PlayerState> players)
        {
            List<StreetPot> pots = new List<StreetPot>();
            List<PlayerState> activePlayers = players.Where(x => x.GetIsAllIn()).OrderBy(x => x.GetCommitted()).ToList();

            if (activePlayers.Count == 0)
            {
                return pots;
            }
            int potNum = 0; //number of pot being created
            StreetPot pot;
            // The Where filters are deferred, so each call re-checks committed amounts after the
            // previous pot reduced them. PotNum++ numbers the pots 0, 1, 2 and so on, and the loop
            // ends when GetOnePot returns null.
            while ((pot = GetOnePot(activePlayers.Where(x => x.GetCommitted() > decimal.Zero), players.Where(x => x.GetCommitted() > decimal.Zero), potNum++)) != null)
            {
                pots.Add(pot);
            }

            return pots;
        }

        /// <summary>
        /// For example, with all-in A at 20, all-in B at 50 and C at 50, the first pot takes 20
        /// from each for a total of 60. The next pot is capped by B's remaining 30, for 60 more.
        /// After that no all-in player has money left, so the result is null.
        /// </summary>
        private StreetPot GetOnePot(IEnumerable<PlayerState> allInPlayers, IEnumerable<PlayerState> players, int potNum)
        {
            if (allInPlayers.IsNullOrEmpty())
            {
                return null;
            }

            List<PlayerState> playerHasValue = players.Where(x => x.GetCommitted() > decimal.Zero).ToList();
            // A single remaining payer cannot form a contested pot.
            if (playerHasValue.Count < 2)
            {
                return null;
            }
            PlayerState firstPlayerInTheHand = allInPlayers.First();

            StreetPot pot = new StreetPot();
            pot.SetIndex(potNum);
            pot.SetStreet(firstPlayerInTheHand.GetLastAction().Street);
            decimal minInvestedIntoPot = firstPlayerInTheHand.GetCommitted();

            // The list is copied by ToList, so lowering committed amounts here does not disturb
            // this loop.
            foreach (PlayerState p in playerHasValue)
            {
                decimal payIntoCurrentPot = default(decimal);
                if (p.GetCommitted() < minInvestedIntoPot)
                {
                    pot.Pot += p.GetCommitted();
                    payIntoCurrentPot = p.GetCommitted();
                    p.SetCommitted(decimal.Zero);
                }
                else
                {
                    pot.Pot += minInvestedIntoPot;
                    payIntoCurrentPot = minInvestedIntoPot;
                    p.SetCommitted(p.GetCommitted() - minInvestedIntoPot);
                }

                // Folded players whose money is used up still have their contribution recorded but
                // cannot win the pot.
                if (p.GetCommitted() != decimal.Zero || !p.GetLastAction().IsFold)
                {
                    pot.GetPlayers().Add(p);
                }

                pot.GetContributions().Add(p, payIntoCurrentPot);
            }

            return pot;
        }

        /// <summary>
        /// Picks the platform folder by process bitness, checks that the file exists, then loads
        /// it. Any failure is logged and leaves the flag false.
        /// </summary>
        private void LoadNativeLibrary()
        {
            if (_useNativeEquityCalculation)
            {
                return;
            }

            string platformFolder = Environment.Is64BitProcess ? StringLookup.StringTable.Lookup(1526) : StringLookup.StringTable.Lookup(1516);
            string libraryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, platformFolder, StringLookup.StringTable.Lookup(37554));

            if (!File.Exists(libraryPath))
            {
                LBLogExtensions.Error(LogProvider.Log, StringLookup.StringTable.Lookup(37584) + libraryPath + StringLookup.StringTable.Lookup(37604));
                return;
            }

            if (WinApi.LoadLibraryEx(libraryPath, IntPtr.Zero, 0u) == IntPtr.Zero)
            {
                // The Win32 error code is logged to show why the load failed.
                LBLogExtensions.Error(LogProvider.Log, string.Format(StringLookup.StringTable.Lookup(37646), libraryPath, Marshal.GetLastWin32Error()));
                return;
            }

            _useNativeEquityCalculation = true;
        }

        /// <summary>
        /// Used only for Trophy tables, to add fixed dead cards.
        /// </summary>
        private Card[] DoHandHistoryBugFixForTrophyTables()
        {
            return CardGroup.Parse(StringLookup.StringTable.Lookup(37722));
        }

        #endregion Private Methods

        #region Private Types

        /// <summary>
        /// Mutable per-player state shared across all pots of one hand. Pot building reduces its
        /// committed amount, and equity and tie steps fill its equities and winnings.
        /// </summary>
        private class PlayerState
        {
            private int _seat;
            private decimal _committed;
            private bool _isAllIn;
            private HandAction _lastAction;
            /// <summary>
            /// Indexed by pot index, one equity per pot.
            /// </summary>
            private decimal[] _equities;
            private decimal _winnings;
            private HoleCards _holeCards;

            public string Name { get; set; }

            public int GetSeat()
            {
                return _seat;
            }

            public void SetSeat(int value)
            {
                _seat = value;
            }

            public decimal GetCommitted()
            {
                return _committed;
            }

            public void SetCommitted(decimal value)
            {
                _committed = value;
            }

            public bool GetIsAllIn()
            {
                return _isAllIn;
            }

            public void SetIsAllIn(bool value)
            {
                _isAllIn = value;
            }

            public HandAction GetLastAction()
            {
                return _lastAction;
            }

            public void SetLastAction(HandAction value)
            {
                _lastAction = value;
            }

            public decimal[] GetEquities()
            {
                return _equities;
            }

            public void SetEquities(decimal[] value)
            {
                _equities = value;
            }

            public decimal GetWinnings()
            {
                return _winnings;
            }

            public void SetWinnings(decimal value)
            {
                _winnings = value;
            }

            public HoleCards GetHoleCards()
            {
                return _holeCards;
            }

            public void SetHoleCards(HoleCards value)
            {
                _holeCards = value;
            }
        }

        /// <summary>
        /// One main pot or side pot. Its index matches its position in the pot list and selects the
        /// matching entry in each player's equities.
        /// </summary>
        private class StreetPot
        {
            private int _index;
            private Street _street;
            private List<PlayerState> _players;
            /// <summary>
            /// Holds what every payer put into this pot, folded players included.
            /// </summary>
            private Dictionary<PlayerState, decimal> _contributions;
            /// <summary>
            /// This pot's proportional share of the rake, taken off the pot before equity is
            /// applied.
            /// </summary>
            private decimal _deadMoney;

            public StreetPot()
            {
                _players = new List<PlayerState>();
                _contributions = new Dictionary<PlayerState, decimal>();
            }

            public decimal Pot { get; set; }

            public int GetIndex()
            {
                return _index;
            }

            public void SetIndex(int value)
            {
                _index = value;
            }

            public Street GetStreet()
            {
                return _street;
            }

            public void SetStreet(Street value)
            {
                _street = value;
            }

            public List<PlayerState> GetPlayers()
            {
                return _players;
            }

            public void SetPlayers(List<PlayerState> value)
            {
                _players = value;
            }

            public Dictionary<PlayerState, decimal> GetContributions()
            {
                return _contributions;
            }

            public void SetContributions(Dictionary<PlayerState, decimal> value)
            {
                _contributions = value;
            }

            public decimal GetDeadMoney()
            {
                return _deadMoney;
            }

            public void SetDeadMoney(decimal value)
            {
                _deadMoney = value;
            }
        }

        /// <summary>
        /// Per-player figures used by MergeWithSameEquityForShowDown. The share is reduced step by
        /// step and the total holds the resulting equity.
        /// </summary>
        private class PlayerTally
        {
            private string _name;
            private decimal _share;
            private decimal _total;

            public decimal Wins { get; set; }

            public string GetName()
            {
                return _name;
            }

            public void SetName(string value)
            {
                _name = value;
            }

            public decimal GetShare()
            {
                return _share;
            }

            public void SetShare(decimal value)
            {
                _share = value;
            }

            public decimal GetTotal()
            {
                return _total;
            }

            public void SetTotal(decimal value)
            {
                _total = value;
            }
        }

        #endregion Private Types

        /// <summary>
        /// SizeParamIndex = 0 takes the array length from numPlayers, and each hole-card string is
        /// marshalled as ANSI because of LPStr, whatever CharSet says.
        /// </summary>
        [DllImport("pokereval.dll", EntryPoint = "CalculateEquity", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int CalculateEquity(int numPlayers, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr, SizeParamIndex = 0)] string[] playersHoleCards, out EquityBuffers result);

        /// <summary>
        /// Fixed buffers keep all seven blocks inline in sequential layout: 6 × 12 × 4 bytes plus
        /// 12 × 8 bytes gives 384 bytes, with no padding because 288 is a multiple of 8.
        /// </summary>
        private unsafe struct EquityBuffers
        {
            public fixed uint BlockOne[12];
            public fixed uint BlockTwo[12];
            public fixed uint BlockThree[12];
            public fixed uint BlockFour[12];
            public fixed uint BlockFive[12];
            public fixed uint BlockSix[12];
            public fixed double WideBlock[12];
        }
    }
}
