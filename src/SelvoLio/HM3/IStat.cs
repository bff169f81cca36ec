namespace SelvoLio.HM3
{
    /// <summary>
    /// An HM3 stat: what every stat gives, and the HM3 hand it counts.
    /// </summary>
    public interface IStat : SelvoLio.IStat
    {
        void ProcessPlayerHand(HM3PlayerHand playerhand);
    }
}
