/*
 * Base for stats: a subclass takes hands through ProcessPlayerHand, keeps its own counters, and
 * reports Value with a DataType, using SafeDivide for ratios.
 */
using System;
using SelvoLio.Infrastructure;
using SelvoLio.Resources;

namespace SelvoLio.Stats
{
	internal abstract class StatBase : RepositoryObject, ILeakBusterStat, ICloneable
	{
		public abstract object Value { get; }

		public abstract StatDataTypes DataType { get; }

		public abstract void ProcessPlayerHand(ILeakBusterHand phand);

		public string ClassName
		{
			get
			{
				return GetType().Name;
			}
		}

		protected decimal SafeDivide(decimal numerator, decimal denominator)
		{
			// A zero or negative denominator returns 0 instead of throwing, so a stat with no
			// qualifying hands reads 0.
			if (!(denominator > 0m))
			{
				return 0m;
			}
			return numerator / denominator;
		}

		public object Clone()
		{
			// This is a shallow copy, and the counters in the stats shown are value types, so a
			// clone's counters are independent of the original's.
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return string.Format(StringTable.Get(5716), ClassName, Value, DataType);
		}

		protected StatBase()
		{
		}

	}
}
