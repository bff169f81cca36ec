// Temporary copy until h-hh's HandHistories object model lands.
namespace HandHistories.Objects.Cards
{
    public enum Street { Null, Preflop, Flop, Turn, River, Showdown }
}
