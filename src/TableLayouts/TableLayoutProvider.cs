/*
 * Supplies fixed pixel coordinates for the seats on a replayer table. The lookup is keyed by
 * player count from 2 to 10, and each count reuses one of three base layouts. The seat and
 * bet-button sizes are constants.
 */
using System.Collections.Generic;
using System.Linq;

namespace TableLayouts;

internal class TableLayoutProvider : IPositionStatsProvider
{
	private readonly Dictionary<int, int[,]> _layouts;

	public Dictionary<int, int[,]> Positions { get; }

	public int SeatSize { get; }

	public int BetButtonOffset { get; }

	public TableLayoutProvider()
	{
		// Each row is an x, y pair for one seat index. Rows run around the table from the first
		// seat.
		_layouts = new Dictionary<int, int[,]>
		{
			[6] = new int[6, 2]
			{
				{ 50, 230 },
				{ 190, 70 },
				{ 720, 70 },
				{ 890, 230 },
				{ 720, 410 },
				{ 190, 410 }
			},
			[9] = new int[9, 2]
			{
				{ 75, 310 },
				{ 75, 130 },
				{ 325, 70 },
				{ 605, 70 },
				{ 835, 130 },
				{ 835, 310 },
				{ 645, 420 },
				{ 455, 420 },
				{ 245, 420 }
			},
			[10] = new int[10, 2]
			{
				{ 125, 90 },
				{ 315, 70 },
				{ 585, 70 },
				{ 815, 90 },
				{ 825, 260 },
				{ 765, 420 },
				{ 555, 420 },
				{ 355, 420 },
				{ 145, 420 },
				{ 65, 260 }
			}
		};
		// Range(2, 9) yields counts 2 through 10. For example, 4 maps to the 6-seat array, 8 to
		// the 9-seat array and 10 to the 10-seat array. Keys share the same array instances, so a
		// change to one array changes every count mapped to it.
		Positions = Enumerable.Range(2, 9).ToDictionary((int x) => x, GetLayoutForSeatCount);
		BetButtonOffset = 150;
		SeatSize = 60;
	}

	private int[,] GetLayoutForSeatCount(int seatCount)
	{
		if (seatCount < 7)
		{
			return _layouts[6];
		}
		if (seatCount < 10)
		{
			return _layouts[9];
		}
		return _layouts[10];
	}
}
