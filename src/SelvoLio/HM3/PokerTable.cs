/*
 * A plain holder for a table's integer id and name. The empty constructor leaves PokerTableId at 0
 * and TableName null until they are set.
 */
using System.Runtime.CompilerServices;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
	public class PokerTable
	{
		private int pokerTableId_;

		private string tableName_;

		public int PokerTableId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pokerTableId_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pokerTableId_ = value;
			}
		}

		public string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tableName_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tableName_ = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PokerTable()
		{
		}
	}
}
