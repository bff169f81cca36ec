// Stand-in for the HandHistories library's parse exceptions (HandHistories.Parser.Parsers.Exceptions),
// not served by NuGet; written from the hand-history parsers (src/). Each carries the text that
// failed to parse.
using System;

namespace HandHistories.Parser.Parsers.Exceptions
{
    public class HandParseException : Exception
    {
        public HandParseException(string handText, string message) : base(message)
        {
            HandText = handText;
        }

        public string HandText { get; private set; }
    }

    public class BuyinException : HandParseException { public BuyinException(string handText, string message) : base(handText, message) { } }

    public class CardException : HandParseException { public CardException(string handText, string message) : base(handText, message) { } }

    public class CurrencyException : HandParseException { public CurrencyException(string handText, string message) : base(handText, message) { } }

    public class DealerPositionException : HandParseException { public DealerPositionException(string handText, string message) : base(handText, message) { } }

    public class HandActionException : HandParseException { public HandActionException(string handText, string message) : base(handText, message) { } }

    public class HandIdException : HandParseException { public HandIdException(string handText, string message) : base(handText, message) { } }

    public class InvalidHandException : HandParseException
    {
        public InvalidHandException(string handText) : this(handText, "Invalid hand.") { }

        public InvalidHandException(string handText, string message) : base(handText, message) { }
    }

    public class LimitException : HandParseException { public LimitException(string handText, string message) : base(handText, message) { } }

    public class ParseHandDateException : HandParseException { public ParseHandDateException(string handText, string message) : base(handText, message) { } }

    public class PlayersException : HandParseException { public PlayersException(string handText, string message) : base(handText, message) { } }

    public class SeatTypeException : HandParseException { public SeatTypeException(string handText, string message) : base(handText, message) { } }

    public class TableNameException : HandParseException { public TableNameException(string handText, string message) : base(handText, message) { } }

    public class TotalPotLineException : HandParseException
    {
        public TotalPotLineException(string handText, string message) : base(handText, message) { }

        public TotalPotLineException(string[] handLines, string message) : base(string.Join(Environment.NewLine, handLines), message) { }
    }

    public class TournamentIdException : HandParseException { public TournamentIdException(string handText, string message) : base(handText, message) { } }

    public class UnrecognizedGameTypeException : HandParseException { public UnrecognizedGameTypeException(string handText, string message) : base(handText, message) { } }
}
