using System;

namespace SelvoLio
{
    /// <summary>
    /// What the repositories read from every stat class; each tracker adds its own
    /// ProcessPlayerHand for its hand type.
    /// </summary>
    public interface IStat : ICloneable
    {
        string ClassName { get; }
        object Value { get; }
        StatDataTypes DataType { get; }
        CurrencyType CurrencyType { get; set; }
    }
}
