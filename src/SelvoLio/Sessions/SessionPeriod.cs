/*
 * Stores a session's start and end times through separate setters and reports the time between
 * them in whole minutes. Both setters should be called first, because unset fields stay
 * DateTime.MinValue.
 */
using System;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.Sessions
{
	internal class SessionPeriod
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetDurationInMinutes()
		{
			// Math.Round uses banker's rounding by default. A start of 10:00:00 and an end of
			// 11:29:30 give 89.5 minutes, which rounds to 90, while 90.5 also rounds to 90. An end
			// earlier than the start gives a negative result.
			return Math.Round((this.GetEnd() - this.GetStart()).TotalMinutes);
		}
	}
}
