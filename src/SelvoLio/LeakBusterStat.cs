/*
 * Holds a stat's class name, value and data type as plain settable fields, passed on as
 * ILeakBusterStat. The IStat constructor copies what the stat's three properties return at that
 * moment, so later processing of the stat does not change them. If Value is a mutable object, both
 * still refer to that one object.
 */
using System.Runtime.CompilerServices;
using SelvoLio.HM3;

namespace SelvoLio
{
	public class LeakBusterStat : ILeakBusterStat
	{
		private string className_;

		private object value_;

		private StatDataTypes dataType_;

		public string ClassName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return className_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				className_ = value;
			}
		}

		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return value_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				value_ = value;
			}
		}

		public StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dataType_;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dataType_ = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LeakBusterStat()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LeakBusterStat(IStat stat)
		{
			// A null stat throws a NullReferenceException here.
			className_ = stat.ClassName;
			value_ = stat.Value;
			dataType_ = stat.DataType;
		}
	}
}
