// Temporary (h-hm3): stand-ins for types owned by other branches, deleted when theirs land.
namespace LeakBuster.Common { }

namespace SelvoLio.HM3
{
    public enum CardTypeEnum
    {
        CardInValid, CardUnknown, CardTwo, CardThree, CardFour, CardFive, CardSix, CardSeven,
        CardEight, CardNine, CardTen, CardJack, CardQueen, CardKing, CardAce
    }
}

namespace SelvoLio
{
    public interface ITournament
    {
        string TournamentNumber { get; }
        long RakeInCents { get; }
        int TournamentSeats { get; }
        long IcmDifferenceInCents { get; }
    }
}

namespace LeakBuster2NL.Common.Strings { public static class Strings { } }
namespace LeakBuster2NL.Common.General { }
namespace _2NL_Common.HandEvaluator { }

namespace SelvoLio
{
    public enum CurrencyType : int { BigBets = -5, BigBlinds = -4, Mixed = -3, None = -2, Chips = -1, USD = 0, EUR = 1, GBP = 2, SEK = 3, CAD = 4, XSC = 5, PLY = 6, INR = 7, CNY = 8 }
}

namespace SelvoLio
{
    public static class ProtectedStrings { public static string Get(int id) { return null; } }
}
