namespace SelvoLio.DH2.Stats
{
    /// <summary>
    /// How a DH2 stat value is shown: a count, a percentage, text, money or a plain number.
    /// </summary>
    public enum StatDataType
    {
        Count,
        Percentage,
        Text,
        Currency,
        Decimal
    }
}
