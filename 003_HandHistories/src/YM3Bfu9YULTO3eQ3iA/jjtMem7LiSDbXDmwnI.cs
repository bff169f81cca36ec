namespace YM3Bfu9YULTO3eQ3iA
{
    /// <summary>A renaming: a player's name in the text and the name it becomes.</summary>
    internal class jjtMem7LiSDbXDmwnI<TOld, TNew>
    {
        public jjtMem7LiSDbXDmwnI(TOld oldPlayerName, TNew newPlayerName)
        {
            OldPlayerName = oldPlayerName;
            NewPlayerName = newPlayerName;
        }

        public TOld OldPlayerName { get; private set; }

        public TNew NewPlayerName { get; private set; }
    }
}
