/*
 * Input for an equity calculation: players' hole cards, board and dead cards, plus a percentage
 * flag.
 */
using HandHistories.Objects.Cards;

namespace ZalvoTra.Models.Replayer;

public class EquitySolverParams
{
	public HoleCards[] PlayersCards { get; set; }

	public Card[] BoardCards { get; set; }

	public Card[] Dead { get; set; }

	public bool CalculatePct { get; set; }
}
