// Stand-in for the HandHistories library's parser utilities (HandHistories.Parser.Utils and .FastParsing), not served
// by NuGet; written from the hand-history parsers (src/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;

namespace HandHistories.Parser.Utils.FastParsing
{
    public static class ParserUtils
    {
        private static readonly Regex HandSeparator = new Regex(@"\r?\n\s*\r?\n", RegexOptions.Compiled);

        /// <summary>An amount such as "$1,234.50", "€2", "1 000" or "12.5 USD".</summary>
        public static decimal ParseMoney(string money)
        {
            Currency currency;
            return ParseMoney(money, out currency);
        }

        public static decimal ParseMoney(string money, out Currency currency)
        {
            decimal amount;
            if (!TryParseMoney(money, out amount, out currency))
                throw new FormatException("Not an amount: " + money);
            return amount;
        }

        public static bool TryParseMoney(string money, out decimal amount)
        {
            Currency currency;
            return TryParseMoney(money, out amount, out currency);
        }

        public static bool TryParseMoney(string money, out decimal amount, out Currency currency)
        {
            return TryParseMoney(money, out amount, out currency, Currency.USD, null);
        }

        /// <summary>
        /// As ParseMoney, without throwing; the currency is the one the text names, else
        /// defaultCurrency. The format's decimal and group separators apply when one is given.
        /// </summary>
        public static bool TryParseMoney(string money, out decimal amount, out Currency currency, Currency defaultCurrency, NumberFormatInfo numberFormat)
        {
            string text = money ?? string.Empty;
            currency = NamesCurrency(text) ? ParseCurrency(text) : defaultCurrency;
            if (numberFormat != null)
                text = text.Replace(numberFormat.NumberGroupSeparator, string.Empty).Replace(numberFormat.NumberDecimalSeparator, ".");
            string digits = new string(text.Where(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return decimal.TryParse(digits, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out amount);
        }

        private static bool NamesCurrency(string text)
        {
            return text.IndexOfAny(new[] { '$', '€', '£', '₹' }) >= 0
                || new[] { "USD", "EUR", "GBP", "INR", "CAD" }.Any(code => text.IndexOf(code, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>The currency a symbol or code in the text names; USD when none does.</summary>
        public static Currency ParseCurrency(string text)
        {
            string value = (text ?? string.Empty).Trim();
            if (value.Contains("€") || value.IndexOf("EUR", StringComparison.OrdinalIgnoreCase) >= 0)
                return Currency.EURO;
            if (value.Contains("£") || value.IndexOf("GBP", StringComparison.OrdinalIgnoreCase) >= 0)
                return Currency.GBP;
            if (value.Contains("₹") || value.IndexOf("INR", StringComparison.OrdinalIgnoreCase) >= 0)
                return Currency.INR;
            if (value.IndexOf("CAD", StringComparison.OrdinalIgnoreCase) >= 0)
                return Currency.CAD;
            return Currency.USD;
        }

        public static TournamentSpeed ParseTournamentSpeed(string text)
        {
            string value = text ?? string.Empty;
            if (value.IndexOf("hyper", StringComparison.OrdinalIgnoreCase) >= 0)
                return TournamentSpeed.HyperTurbo;
            if (value.IndexOf("super", StringComparison.OrdinalIgnoreCase) >= 0)
                return TournamentSpeed.SuperTurbo;
            if (value.IndexOf("turbo", StringComparison.OrdinalIgnoreCase) >= 0)
                return TournamentSpeed.Turbo;
            return TournamentSpeed.Regular;
        }

        /// <summary>The hands of a text, separated by blank lines.</summary>
        public static IEnumerable<string> SplitUpMultipleHands(string rawHandHistories)
        {
            return HandSeparator.Split(rawHandHistories ?? string.Empty).Select(h => h.Trim()).Where(h => h.Length > 0);
        }

        public static string GetFirstHand(string rawHandHistories)
        {
            return SplitUpMultipleHands(rawHandHistories).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>True for the first line of a tournament summary (a JSON object) rather than a hand.</summary>
        public static bool IsWpnSummaryHand(string firstLine)
        {
            return firstLine != null && firstLine.TrimStart().StartsWith("{", StringComparison.Ordinal);
        }
    }

    /// <summary>Reads numbers at a position of a line without allocating.</summary>
    public static class NumberParsing
    {
        /// <summary>The number written by the digits starting at the index (0 when none).</summary>
        public static int ParseInt(string text, int startIndex)
        {
            int value = 0;
            for (int i = startIndex; i < text.Length && char.IsDigit(text[i]); i++)
                value = value * 10 + (text[i] - '0');
            return value;
        }

        /// <summary>The value of a digit character, or the fallback when it is no digit.</summary>
        public static int ParseDigit(char digit, int fallback)
        {
            return char.IsDigit(digit) ? digit - '0' : fallback;
        }
    }
}
