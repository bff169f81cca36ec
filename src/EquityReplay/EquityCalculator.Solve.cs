using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HoldemHand;
using ZalvoTra.Models.Replayer;

namespace EquityReplay
{
    internal partial class EquityCalculator
    {
        /// <summary>
        /// Deals every board that completes the known board from the cards nobody holds, and counts
        /// for each player the boards won, tied and lost. A tie is shared among the tied players.
        /// </summary>
        public EquitySolverResult[] CalculateEquity(EquitySolverParams equitySolverParams)
        {
            var evaluator = new Hand();
            ulong[] players = equitySolverParams.PlayersCards.Select(x => Mask(x)).ToArray();
            ulong board = Mask(equitySolverParams.BoardCards);
            ulong used = players.Aggregate(board | Mask(equitySolverParams.Dead), (a, x) => a | x);
            int[] deck = Enumerable.Range(0, 52).Where(c => (used & (1UL << c)) == 0).ToArray();
            int missing = 5 - CountBits(board);
            var results = players.Select(x => new EquitySolverResult()).ToArray();
            var shares = new double[players.Length];
            long boards = 0;

            ForEachBoard(deck, missing, 0, board, fullBoard =>
            {
                uint[] values = players.Select(x => evaluator.Evaluate(x | fullBoard, CountBits(x | fullBoard))).ToArray();
                uint best = values.Max();
                int winners = values.Count(v => v == best);
                for (int i = 0; i < players.Length; i++)
                {
                    if (values[i] != best) results[i].Loses++;
                    else if (winners == 1) results[i].Wins++;
                    else { results[i].Ties++; shares[i] += 1.0 / winners; }
                }
                boards++;
            });

            for (int i = 0; i < results.Length && boards > 0; i++)
            {
                results[i].Equity = (results[i].Wins + shares[i]) / boards;
                results[i].WinPct = 100.0 * results[i].Wins / boards;
                results[i].TiesPct = 100.0 * results[i].Ties / boards;
            }
            return results;
        }

        private static void ForEachBoard(int[] deck, int count, int start, ulong mask, System.Action<ulong> action)
        {
            if (count <= 0)
            {
                action(mask);
                return;
            }
            for (int i = start; i <= deck.Length - count; i++)
            {
                ForEachBoard(deck, count - 1, i + 1, mask | (1UL << deck[i]), action);
            }
        }

        private static ulong Mask(IEnumerable<Card> cards)
        {
            return cards == null ? 0UL : new Hand(string.Concat(cards.Select(c => c.ToString())), string.Empty).MaskValue;
        }

        /// <summary>
        /// True when the board holds cards dealt after the street, so that it must be cut back to it.
        /// </summary>
        private static bool IsStreetPost(string board, Street street)
        {
            int onStreet = street == Street.Flop ? 3 : street == Street.Turn ? 4 : street >= Street.River ? 5 : 0;
            return CardGroup.Parse(board ?? string.Empty).Length > onStreet;
        }

        private static int CountBits(ulong mask)
        {
            return System.Numerics.BitOperations.PopCount(mask);
        }
    }
}
