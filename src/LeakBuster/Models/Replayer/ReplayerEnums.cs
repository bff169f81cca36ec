/*
 * Replayer chip colors and table sizes, where the table type values equal the seat counts six,
 * nine and ten.
 */
namespace LeakBuster.Models.Replayer
{
    public enum EnumChipColor
    {
        Red = 0,
        Yellow = 1,
        Grey = 2,
        Purple = 3,
        Black = 4,
        Orange = 5,
        Blue = 6,
        Green = 7,
    }

    public enum EnumReplayerTableType
    {
        Six = 6,
        Nine = 9,
        Ten = 10,
    }
}
