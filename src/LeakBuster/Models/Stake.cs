/*
 * Describes a stake level captured from a hand (game description, blinds and ante in cents,
 * currency, table type) and stores it with protobuf-net by member number. Equality and hashing
 * compare currency, blinds, ante and table but ignore the description, and ToString builds a
 * display label.
 */
using System.Collections.Generic;
using System.Linq;
using Currencies;
using SelvoLio;
using ProtoBuf;
using TableTypeLookup;
using CurrencyType = SelvoLio.CurrencyType;

namespace LeakBuster.Models
{
    [ProtoContract()]
    internal class Stake
    {
        /// <summary>
        /// The protobuf member numbers identify each field in the serialized form, so renumbering
        /// them stops earlier stored data from reading back into the same properties.
        /// </summary>
        [ProtoMember(1)]
        public string GameTypeDescription { get; set; }

        [ProtoMember(2)]
        public int SmallBlindInCents { get; set; }

        [ProtoMember(3)]
        public int BigBlindInCents { get; set; }

        [ProtoMember(4)]
        public int AnteInCents { get; set; }

        [ProtoMember(5)]
        public CurrencyType Currency { get; set; }

        [ProtoMember(6)]
        public TableType Table { get; set; }

        // Required by protobuf-net
        private Stake()
        {
        }

        public Stake(ILeakBusterHand hand)
        {
            GameTypeDescription = hand.GameTypeDescription;
            SmallBlindInCents = hand.GameInfo.SmallBlindInCents;
            BigBlindInCents = hand.GameInfo.BigBlindInCents;
            AnteInCents = hand.GameInfo.AnteInCents;

            Currency = hand.HandCurrency;
            // The table type is derived from the hand's table size through TableTypeMapper, the
            // same mapping StakeRule applies when filtering hands.
            Table = TableTypeMapper.GetTableType(hand.GameInfo.TableSize);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Parts are joined with " - ": the description, then for a 50-cent ante "0.5" plus the
            // currency label, then the looked-up text plus the table type name; the ante part is
            // skipped when the ante is zero or less.
            return string.Join(" - ", yieldStakeStrings());
        }

        private IEnumerable<string> yieldStakeStrings()
        {
            yield return GameTypeDescription;

            if (AnteInCents > 0)
            {
                yield return $"{AnteInCents / 100.0} {CurrencyLabels.CurrencyLabel(Currency)}";
            }

            yield return StringLookup.StringTable.Lookup(46028) + TableTypeMapper.GetTableTypeName(Table);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // A null or non-Stake argument becomes null through the as cast, and Matches returns
            // false for it.
            var other = obj as Stake;

            return Matches(other);
        }

        public bool Matches(Stake other)
        {
            if (other == null)
            {
                return false;
            }

            // GameTypeDescription is not compared, so stakes differing only in description count
            // as equal.
            return other.Currency == Currency && other.AnteInCents == AnteInCents && other.SmallBlindInCents == SmallBlindInCents &&
                   other.BigBlindInCents == BigBlindInCents && other.Table == Table;

        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Unchecked lets the seed-23, multiply-by-31 chain wrap on overflow instead of
            // throwing; it hashes exactly the five fields Matches compares, so equal stakes get
            // equal hashes.
            unchecked
            {
                int hash = 23;

                hash = hash * 31 + Currency.GetHashCode();
                hash = hash * 31 + BigBlindInCents.GetHashCode();
                hash = hash * 31 + AnteInCents.GetHashCode();
                hash = hash * 31 + SmallBlindInCents.GetHashCode();
                hash = hash * 31 + Table.GetHashCode();

                return hash;
            }
        }
    }
}
