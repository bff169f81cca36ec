/*
 * Holds serializable game settings in cents plus the table size; ProtoInclude tag 50 maps
 * serialized data to the GameInfo type.
 */
using ProtoBuf;

namespace SelvoLio
{
    [ProtoContract]
    [ProtoInclude(50, typeof(GameInfo))]

    public interface IGameInfo
    {
        int BigBlindInCents { get; set; }
        int SmallBlindInCents { get; set; }
        int AnteInCents { get; set; }
        int TableSize { get; set; }
    }
}
