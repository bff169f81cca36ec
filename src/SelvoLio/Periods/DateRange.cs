/*
 * Holds a start and an end time that are set and read separately. No check ties them together, so
 * end may be earlier than start, and unset values stay DateTime.MinValue.
 */
using SelvoLio;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.Periods
{
	internal class DateRange
	{
		private DateTime start;

		private DateTime end;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime GetStart()
		{
			return this.start;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStart(DateTime value)
		{
			this.start = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime GetEnd()
		{
			return this.end;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetEnd(DateTime value)
		{
			this.end = value;
		}
	}
}
