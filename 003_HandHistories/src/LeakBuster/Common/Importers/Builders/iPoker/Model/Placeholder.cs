namespace LeakBuster.Common.Importers.Builders.iPoker.Model
{
    public class HandHistory { }
    public class General { }
    public class Game { }
    public class GameGeneral { }
    public class Round { }
    public class Cards { }
    public class Action { }
    public class Player { }
    public enum CardsType { Pocket, Flop, Turn, River }
    public enum ActionType { Fold, SB, BB, Ante, Check, Call, Bet, RaiseTo, AllIn }
}
