namespace SelvoLio.HM2
{
    /// <summary>
    /// A poker table of the HM2 database.
    /// </summary>
    public interface IPokerTable
    {
        int Table_ID { get; set; }
        string TableName { get; set; }
    }
}
