namespace SelvoLio.HM3
{
    /// <summary>
    /// A bounty won in one hand: who lost it and how much it paid.
    /// </summary>
    public interface IBountyInfo
    {
        string Loser { get; }

        long AmountInCents { get; }
    }
}
