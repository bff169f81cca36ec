namespace SelvoLio
{
    /// <summary>
    /// A tournament of the selected player, as the HM2 and HM3 hands read it.
    /// </summary>
    public interface ITournament
    {
        string TournamentNumber { get; }
        int TournamentSeats { get; }
        int TableSize { get; }
        short CurrencyID { get; }
        long BuyInInCents { get; }
        long RakeInCents { get; }
        long IcmDifferenceInCents { get; }
        decimal IcmAdjustedWinnings { get; set; }
    }
}
