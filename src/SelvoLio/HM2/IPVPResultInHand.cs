namespace SelvoLio.HM2
{
    /// <summary>
    /// What the player won or lost against one opponent in a hand.
    /// </summary>
    public interface IPVPResultInHand
    {
        IPlayer Opponent { get; set; }
        decimal AmountWon { get; set; }
    }
}
