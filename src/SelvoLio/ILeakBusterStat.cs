/*
 * One named stat value, boxed as object, with a StatDataTypes display kind.
 */
using System;

namespace SelvoLio
{
    public interface ILeakBusterStat
    {
        String ClassName { get; }
        Object Value { get; }
        StatDataTypes DataType { get; }
    }
}
