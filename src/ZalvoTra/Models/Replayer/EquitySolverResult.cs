/*
 * Result of an equity calculation: win, loss and tie counts with equity and percentages.
 */
namespace ZalvoTra.Models.Replayer;

public class EquitySolverResult
{
	public long Wins { get; set; }

	public long Loses { get; set; }

	public long Ties { get; set; }

	public double Equity { get; set; }

	public double WinPct { get; set; }

	public double TiesPct { get; set; }
}
