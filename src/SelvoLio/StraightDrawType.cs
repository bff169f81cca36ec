/*
 * Straight draw kinds, split by draw shape and hole cards used; Unknown is -1, NoStraightDraw 0,
 * and the rest run 1 to 5.
 */
namespace SelvoLio
{
    public enum StraightDrawType
    {
        Unknown = -1,
        NoStraightDraw = 0,
        TwoCardOpenEndedStraightDraw = 1,
        TwoCardGutshotStraightDraw = 2,
        OneCardOpenEndedStraightDraw = 3,
        OneCardGutshotStraightDraw = 4,
        TwoCardBackdoorStraightDraw = 5
    }
}
