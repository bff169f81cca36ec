/*
 * Turns a list of poker hand records into a semicolon-separated text file, and holds a few small
 * shared poker types. ToCsv writes one header row and then one row per hand. It reads each value
 * from the hand's properties in a fixed order that matches the header. GameInfo carries the
 * blinds, ante and table size in a protobuf contract, IsHoldem sorts game types into Hold'em or
 * not, and CardsAsRange shortens a four-character hole-card string to range notation. None of
 * these members keep state between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Practices.ServiceLocation;
using Npgsql;
using NpgsqlTypes;
using ProtoBuf;

namespace SelvoLio
{
    public static class Export
    {
        /// <summary>
        /// Creates the file at path, or overwrites it if it exists, and writes the rows in list
        /// order. An empty list gives a file with only the header. A null list throws when the loop
        /// starts, after the header has already been written and flushed on dispose.
        /// </summary>
        public static void ToCsv(IList<ILeakBusterHand> hands, string path)
        {
            using (var sw = new StreamWriter(path))
            {
                // Write header
                sw.WriteLine("Flop hand value;Turn hand value;River hand value;Max street seen;Preflop action facing player;Preflop actions string;Flop actions string;Turn actions string;River actions string;Did PFR;Did squeeze;In position on flop;Did three bet;Called preflop three bet;Did four bet;Saw showdown;Flop continuation bet possible;Flop CBet made;Turn CBet possible;Turn CBet made;Flop facing raise fold;Out of position on flop;Folded to flop CBet;Hand blind size;Game number;Poker site;Position;Card string;NetBigBlindsWon;AmountWon;All-in turn or earlier;EquityWhenAllin;Is tourney;Hand poker game;Hand timestamp;Number of players;Hand currency;Street all-in;Stack size in cents;Facing preflop three bet;Folded to preflop three bet;First three bet position type;Did VPIP;River made bet pct of pot;River stack-to-pot ratio;Game type description;Game type ID;Ante in cents;Big blind in cents;Small blind in cents;Table size;Flop flush draw;Turn flush draw;Flop made bet pct pot;Turn straight draw;Flop made hand rank;Turn made hand rank;River made hand rank;Flop card array;First raiser position type;Facing preflop four bet;River CBet possible;River CBet made;Did colld call;Stack size;Called flop continuation bet;Facing flop continuation bet;Flop straight draw;Raised preflop three-bet;Flop facing raise;Number of players saw flop;Stakes string;Hole card array;Flop happened;Turn happened;River happened;Turn card;River card;EV difference in cents;Street went all-in");                

                // Each Write below fills the header column in the same position, so adding,
                // removing or moving a field needs the same change in the header string. Values
                // are written as they are, with no quoting or escaping.
                foreach (var hand in hands)
                {
                    // String.Format uses the current culture, so numbers and dates in the output
                    // follow the locale of the machine that runs the export.
                    sw.Write(String.Format("{0};", hand.FlopMadeHandValueInt));
                    sw.Write(String.Format("{0};", hand.TurnMadeHandValueInt));
                    sw.Write(String.Format("{0};", hand.RiverMadeHandValueInt));
                    sw.Write(String.Format("{0};", hand.MaxStreetSeen));
                    sw.Write(String.Format("{0};", hand.PreflopActionFacingPlayer));
                    // String properties are joined with plain concatenation, which turns a null
                    // string into an empty field instead of throwing.
                    sw.Write(hand.PreflopActionsString + ";");
                    sw.Write(hand.FlopActionsString + ";");
                    sw.Write(hand.TurnActionsString + ";");
                    sw.Write(hand.RiverActionsString + ";");
                    sw.Write(String.Format("{0};", hand.DidPFR));
                    sw.Write(String.Format("{0};", hand.DidSqueeze));
                    sw.Write(String.Format("{0};", hand.InPositionOnFlop));
                    sw.Write(String.Format("{0};", hand.DidThreeBet));
                    sw.Write(String.Format("{0};", hand.CalledPreflopThreeBet));
                    sw.Write(String.Format("{0};", hand.DidFourBet));
                    sw.Write(String.Format("{0};", hand.SawShowdown));
                    sw.Write(String.Format("{0};", hand.FlopContinuationBetPossible));
                    sw.Write(String.Format("{0};", hand.FlopContinuationBetMade));
                    sw.Write(String.Format("{0};", hand.TurnContinuationBetPossible));
                    sw.Write(String.Format("{0};", hand.TurnContinuationBetMade));
                    sw.Write(String.Format("{0};", hand.FlopFacingRaiseFold));
                    sw.Write(String.Format("{0};", hand.OutOfPositionOnFlop));
                    sw.Write(String.Format("{0};", hand.FoldedToFlopContinuationBet));
                    sw.Write(String.Format("{0};", hand.HandBigBlindSize));
                    sw.Write(String.Format("{0};", hand.GameNumber));
                    sw.Write(String.Format("{0};", hand.PokerSite));
                    sw.Write(String.Format("{0};", hand.Position));
                    sw.Write(hand.HoleCardString + ";");
                    sw.Write(String.Format("{0};", hand.NetBigBlindsWon));
                    sw.Write(String.Format("{0};", hand.NetAmountWon));
                    sw.Write(String.Format("{0};", hand.AllInOnTurnOrEarlier));
                    sw.Write(String.Format("{0};", hand.EquityPCTWhenAllin));
                    sw.Write(String.Format("{0};", hand.IsTourney));
                    sw.Write(String.Format("{0};", hand.HandPokerGame));
                    sw.Write(String.Format("{0};", hand.HandTimestamp));
                    sw.Write(String.Format("{0};", hand.NumberOfPlayers));
                    sw.Write(String.Format("{0};", hand.HandCurrency));
                    // The all-in street appears twice per row: here in its integer form, and again
                    // in its plain form as the last column.
                    sw.Write(String.Format("{0};", hand.StreetWentAllInAsInt));
                    sw.Write(String.Format("{0};", hand.EffectiveStackSizeInCents));
                    sw.Write(String.Format("{0};", hand.FacingPreflopThreeBet));
                    sw.Write(String.Format("{0};", hand.FoldedToPreflopThreeBet));
                    sw.Write(String.Format("{0};", hand.FirstThreebetPositionType));
                    sw.Write(String.Format("{0};", hand.DidVPIP));
                    sw.Write(String.Format("{0};", hand.RiverMadeBetPctOfPot));
                    sw.Write(String.Format("{0};", hand.RiverStackToPotRatio));
                    sw.Write(hand.GameTypeDescription + ";");
                    sw.Write(String.Format("{0};", hand.GameTypeID));
                    // GameInfo must be non-null for every hand, because its members are read
                    // directly. A null value throws here and leaves the row half written.
                    sw.Write(String.Format("{0};", hand.GameInfo.AnteInCents));
                    sw.Write(String.Format("{0};", hand.GameInfo.BigBlindInCents));
                    sw.Write(String.Format("{0};", hand.GameInfo.SmallBlindInCents));
                    sw.Write(String.Format("{0};", hand.GameInfo.TableSize));
                    sw.Write(String.Format("{0};", hand.FlopFlushDrawValue));
                    sw.Write(String.Format("{0};", hand.TurnFlushDrawValue));
                    sw.Write(String.Format("{0};", hand.FlopMadeBetPctOfPot));
                    sw.Write(String.Format("{0};", hand.TurnStraightDrawValue));
                    // These three columns repeat the flop, turn and river hand values that open
                    // the row, this time without the Int suffix form.
                    sw.Write(String.Format("{0};", hand.FlopMadeHandValue));
                    sw.Write(String.Format("{0};", hand.TurnMadeHandValue));
                    sw.Write(String.Format("{0};", hand.RiverMadeHandValue));
                    // Card arrays are joined with commas inside one semicolon field, so {12, 25,
                    // 38} becomes "12,25,38;". A null array is swapped for an empty one and gives
                    // an empty field.
                    sw.Write(String.Format("{0};", String.Join(",", hand.FlopCardsAsIntArray ?? new short[0])));
                    sw.Write(String.Format("{0};", hand.FirstRaiserPositionType));
                    sw.Write(String.Format("{0};", hand.FacingPreflopFourBet));
                    sw.Write(String.Format("{0};", hand.RiverContinuationBetPossible));
                    sw.Write(String.Format("{0};", hand.RiverContinuationBetMade));
                    sw.Write(String.Format("{0};", hand.DidColdCall));
                    sw.Write(String.Format("{0};", hand.StackSize));
                    sw.Write(String.Format("{0};", hand.CalledFlopContinuationBet));
                    sw.Write(String.Format("{0};", hand.FacingFlopContinuationBet));
                    sw.Write(String.Format("{0};", hand.FlopStraightDrawValue));
                    sw.Write(String.Format("{0};", hand.RaisedPreflopThreeBet));
                    sw.Write(String.Format("{0};", hand.FlopFacingRaise));
                    sw.Write(String.Format("{0};", hand.NumberOfPlayersSawFlop));
                    sw.Write(hand.StakesString + ";");
                    // Hole cards get the same comma join and null-to-empty handling as the flop
                    // cards.
                    sw.Write(String.Format("{0};", String.Join(",", hand.HoleCardsAsIntArray ?? new short[0])));
                    sw.Write(String.Format("{0};", hand.FlopHappened));
                    sw.Write(String.Format("{0};", hand.TurnHappened));
                    sw.Write(String.Format("{0};", hand.RiverHappened));
                    sw.Write(String.Format("{0};", hand.TurnCard));
                    sw.Write(String.Format("{0};", hand.RiverCard));
                    sw.Write(String.Format("{0};", hand.EVDifferenceInCents));
                    // WriteLine ends the row, so the last column has no trailing semicolon, unlike
                    // every earlier column.
                    sw.WriteLine(String.Format("{0}", hand.StreetWentAllIn));
                }
            }
        }
    }

    /// <summary>
    /// The protobuf-net field numbers 1 to 4 identify each member in serialized data. Renumbering
    /// them would stop older stored data from mapping onto the right properties.
    /// </summary>
    [ProtoContract]
    public class GameInfo : IGameInfo
    {
        [ProtoMember(1)]
        public int BigBlindInCents { [MethodImpl(MethodImplOptions.NoInlining)]
    get; [MethodImpl(MethodImplOptions.NoInlining)]
    set; }
        [ProtoMember(2)]
        public int SmallBlindInCents { [MethodImpl(MethodImplOptions.NoInlining)]
    get; [MethodImpl(MethodImplOptions.NoInlining)]
    set; }
        [ProtoMember(3)]
        public int AnteInCents { [MethodImpl(MethodImplOptions.NoInlining)]
    get; [MethodImpl(MethodImplOptions.NoInlining)]
    set; }
        [ProtoMember(4)]
        public int TableSize { [MethodImpl(MethodImplOptions.NoInlining)]
    get; [MethodImpl(MethodImplOptions.NoInlining)]
    set; }

        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when it
        /// deserializes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    public GameInfo() { }
    }
    public static class GameTypeExtensions
    {
        /// <summary>
        /// Returns true for exactly eight listed game types. Any other value, including enum
        /// members added later, returns false unless it is added to this switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHoldem(this GameType gameType)
        {
            switch (gameType)
            {
                case GameType.HoldemNL:
                case GameType.HoldemPL:
                case GameType.HoldemNLRush:
                case GameType.HoldemPLRush:
                case GameType.HoldemNLCAP:
                case GameType.AllHoldem:
                case GameType.HoldemNLFast:
                case GameType.HoldemPLFast:
                    return true;
                default:
                    return false;
            }
        }
    } 

    public static class Helper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CardsAsRange(string cards)
        {
            string result = string.Empty;
            if (cards.Length == 4)
            {
                string rank1 = cards.Substring(0, 1);
                string suit1 = cards.Substring(1, 1);
                string rank2 = cards.Substring(2, 1);
                string suit2 = cards.Substring(3, 1);
                result = rank1 + rank2;
                // A pair gets no suffix, because suited or offsuit has no meaning when both ranks
                // match.
                if (rank1 != rank2)
                    result += suit1 == suit2 ? "s" : "o";
            }
            return result;
        }
    }
}
