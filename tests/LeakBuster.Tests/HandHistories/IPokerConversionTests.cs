using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CommonServiceLocator;
using HandHistories.Objects.Hand;
using HandHistories.Parser.Converters;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Common.Importers.Builders.iPoker;
using LeakBuster.Entities;
using Xunit;

namespace LeakBuster.Tests.HandHistories
{
    /// <summary>
    /// The BetOnline parser hands each parsed hand to the registered IHandHistoryToIPokerConverter
    /// and keeps the iPoker XML as the hand's text.
    /// </summary>
    [Collection("ServiceLocator")]
    public class IPokerConversionTests
    {
        private sealed class ConverterLocator : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key)
            {
                if (serviceType == typeof(IHandHistoryToIPokerConverter))
                    return new HandHistoryToIPokerConverter();
                throw new ActivationException(serviceType.Name);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new object[0];
            }
        }

        [Fact]
        public void BetOnlineHandIsConvertedToIPokerXml()
        {
            ServiceLocator.SetLocatorProvider(() => new ConverterLocator());
            string text =
@"PokerStars Game #2003: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02
Table 'Gamma' 6-max Seat #1 is the button
Seat 1: Alice ($2.00 in chips)
Seat 2: Bob ($2.00 in chips)
Alice: posts small blind $0.01
Bob: posts big blind $0.02
*** HOLE CARDS ***
Dealt to Alice [As Kd]
Alice: raises $0.04 to $0.06
Bob: calls $0.04
*** FLOP *** [2c 7h Qs]
Bob: checks
Alice: bets $0.08
Bob: folds
Uncalled bet ($0.08) returned to Alice
Alice collected $0.12 from pot
*** SUMMARY ***
Total pot $0.12 | Rake $0
Board [2c 7h Qs]
Seat 1: Alice (button) collected ($0.12)
Seat 2: Bob (big blind) folded on the Flop";

            HandHistory hand = new HandHistoryParserFactoryImpl().GetFullHandHistoryParser(EnumPokerSites.BetOnline, text)
                .ParseFullHandHistory(text, null, true, false);

            XElement session = XElement.Parse(hand.FullHandHistoryText);
            XElement game = session.Element("game");
            Assert.Equal("2003", (string)game.Attribute("gamecode"));
            Assert.Equal("Gamma", (string)session.Element("general").Element("tablename"));
            Assert.Contains(game.Elements("round"), r => (string)r.Element("cards")?.Attribute("type") == "Flop" && r.Element("cards").Value == "C2|H7|SQ");
            Assert.Contains(game.Descendants("action"), a => (string)a.Attribute("player") == "Bob" && (string)a.Attribute("type") == "3" && (decimal)a.Attribute("sum") == 0.04m);
        }
    }
}
