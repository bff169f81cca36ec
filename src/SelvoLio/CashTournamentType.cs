/*
 * Lists whether stats cover cash games, tournaments, or both together.
 */
namespace SelvoLio
{
    public enum CashTournamentType
    {
        Cash,
        Tournament,
        All
    }
}
