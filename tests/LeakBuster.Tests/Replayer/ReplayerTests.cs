using System.Collections.Generic;
using System.Linq;
using EquityReplay;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using ReplayerActions;
using Xunit;
using ZalvoTra.Models.Replayer;
using ZalvoTra.ViewModels.Replayer;

namespace LeakBuster.Tests.Replayer
{
    public class ReplayerTests
    {
        // A hand as the parsers return it (every site parser's patterns are hidden strings):
        // NL 0.50/1, Alice on the button raises, Bob folds the small blind, Carol calls from the big
        // blind, bets go in as negative amounts and the pot of 34.50 comes back to Alice.
        internal static HandHistory ThreeWayHand()
        {
            var hand = new HandHistory { HandId = "1001", DealerButtonPosition = 1, HeroName = "Alice", FullHandHistoryText = "Hand #1001 text as the site wrote it" };
            hand.GameDescription.Limit = Limit.FromSmallBlindBigBlind(0.5m, 1m, Currency.USD);
            hand.GameDescription.SeatType = SeatType.FromMaxPlayers(6);
            hand.Players.Add(new Player("Alice", 100m, 1) { HoleCards = HoleCards.FromCards("AsKd") });
            hand.Players.Add(new Player("Bob", 100m, 2));
            hand.Players.Add(new Player("Carol", 100m, 3) { HoleCards = HoleCards.FromCards("QhQc") });
            hand.Hero = hand.Players[0];
            hand.CommunityCards = BoardCards.FromCards("Ah7c2dKs3h");
            hand.HandActions.AddRange(new[]
            {
                new HandAction("Bob", HandActionType.SMALL_BLIND, -0.5m, Street.Preflop),
                new HandAction("Carol", HandActionType.BIG_BLIND, -1m, Street.Preflop),
                new HandAction("Alice", HandActionType.RAISE, -3m, Street.Preflop),
                new HandAction("Bob", HandActionType.FOLD, 0m, Street.Preflop),
                new HandAction("Carol", HandActionType.CALL, -2m, Street.Preflop),
                new HandAction("Carol", HandActionType.CHECK, 0m, Street.Flop),
                new HandAction("Alice", HandActionType.BET, -4m, Street.Flop),
                new HandAction("Carol", HandActionType.CALL, -4m, Street.Flop),
                new HandAction("Carol", HandActionType.CHECK, 0m, Street.Turn),
                new HandAction("Alice", HandActionType.CHECK, 0m, Street.Turn),
                new HandAction("Carol", HandActionType.BET, -10m, Street.River),
                new HandAction("Alice", HandActionType.CALL, -10m, Street.River),
            });
            hand.HandActions.Add(new WinningsAction("Alice", HandActionType.WINS, 34.5m, 0));
            return hand;
        }

        [Fact]
        public void SteppingTheHandMovesStacksAndPotStreetByStreet()
        {
            HandHistory hand = ThreeWayHand();
            // The replayer's steps: every action that moves chips is applied to the latest snapshot
            // of its player's seat; bets add to the pot, the win takes it.
            var seats = hand.Players.ToDictionary(p => p.PlayerName, p => new ReplayerPlayerViewModel { Name = p.PlayerName, Bank = p.StartingStack });
            decimal pot = 0m;
            var afterStreet = new Dictionary<Street, decimal[]>();
            foreach (HandAction action in hand.HandActions)
            {
                if (action.HandActionType != HandActionType.FOLD && action.HandActionType != HandActionType.CHECK)
                {
                    var step = new ReplayerActionApplier { PlayerViewModel = new ReplayerPlayerViewModel(), BetAmount = action.Amount };
                    ReplayerPlayerViewModel.Update(seats[action.PlayerName], step.PlayerViewModel);
                    step.ApplyAction(action);
                    seats[action.PlayerName] = step.PlayerViewModel;
                    pot -= step.BetAmount;
                }
                afterStreet[action.Street] = new[] { seats["Alice"].Bank, seats["Bob"].Bank, seats["Carol"].Bank, pot };
            }

            Assert.Equal(new[] { 97m, 99.5m, 97m, 6.5m }, afterStreet[Street.Preflop]);
            Assert.Equal(new[] { 93m, 99.5m, 93m, 14.5m }, afterStreet[Street.Flop]);
            Assert.Equal(new[] { 93m, 99.5m, 93m, 14.5m }, afterStreet[Street.Turn]);
            Assert.Equal(new[] { 83m, 99.5m, 83m, 34.5m }, afterStreet[Street.River]);
            Assert.Equal(117.5m, seats["Alice"].Bank);
            Assert.True(seats["Alice"].IsWin);
            Assert.Equal(10m, seats["Carol"].ActiveAmount);
        }

        [Fact]
        public void EquityOfAcesAgainstKingsPreflopIsAboutEightyOneToNineteen()
        {
            EquitySolverResult[] result = new EquityCalculator().CalculateEquity(new EquitySolverParams
            {
                PlayersCards = new[] { HoleCards.FromCards("AsAh"), HoleCards.FromCards("KsKh") },
                BoardCards = new Card[0],
                Dead = new Card[0]
            });

            Assert.InRange(result[0].Equity, 0.80, 0.84);
            Assert.InRange(result[1].Equity, 0.16, 0.20);
            Assert.Equal(1.0, result[0].Equity + result[1].Equity, 6);
        }

        [Fact]
        public void EquityOnTheRiverIsAllOrNothingAndTiesAreShared()
        {
            var calculator = new EquityCalculator();
            Card[] board = CardGroup.Parse("Ah7c2dKs3h");
            EquitySolverResult[] made = calculator.CalculateEquity(new EquitySolverParams { PlayersCards = new[] { HoleCards.FromCards("AsKd"), HoleCards.FromCards("QhQc") }, BoardCards = board, Dead = new Card[0] });
            EquitySolverResult[] split = calculator.CalculateEquity(new EquitySolverParams { PlayersCards = new[] { HoleCards.FromCards("AsKd"), HoleCards.FromCards("AdKc") }, BoardCards = board, Dead = new Card[0] });

            Assert.Equal(new[] { 1.0, 0.0 }, made.Select(x => x.Equity));
            Assert.Equal(new[] { 0.5, 0.5 }, split.Select(x => x.Equity));
        }
    }
}
