// Temporary (h-hm3): stand-ins for types owned by other branches, deleted when theirs land.
namespace SelvoLio
{
    public enum CardTypeEnum
    {
        CardInValid, CardUnknown, CardTwo, CardThree, CardFour, CardFive, CardSix, CardSeven,
        CardEight, CardNine, CardTen, CardJack, CardQueen, CardKing, CardAce
    }

    public interface ITournament
    {
        string TournamentNumber { get; }
        long RakeInCents { get; }
        int TournamentSeats { get; }
        long IcmDifferenceInCents { get; }
    }
}
