namespace SelvoLio.HM2
{
    /// <summary>
    /// An HM2 stat: a stat of the program that takes HM2 player hands one by one.
    /// </summary>
    public interface IStat : SelvoLio.IStat
    {
        void ProcessPlayerHand(IHM2PlayerHand playerhand);
    }
}
