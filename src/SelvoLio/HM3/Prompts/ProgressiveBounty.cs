namespace SelvoLio.HM3.Prompts
{
    /// <summary>
    /// A progressive bounty read from a player-hand record: the loser and the amount in cents.
    /// </summary>
    public class ProgressiveBounty : IBountyInfo
    {
        public string Loser { get; private set; }

        public long AmountInCents { get; private set; }

        public ProgressiveBounty(string loser, long amountInCents)
        {
            Loser = loser;
            AmountInCents = amountInCents;
        }
    }
}
