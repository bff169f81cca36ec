/*
 * Straight categories, from draws to made and nut straights, plus Any.
 */
namespace SelvoLio
{
    public enum StraightType
    {
        OpenEnded,
        Gutshot,
        MadeStraight,
        NutStraight,
        Any

    }
}
