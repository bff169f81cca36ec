/*
 * Holds the position of the last hand processed, shown as text, rather than aggregating over
 * hands. It has no report column key and no numerator or denominator.
 */
namespace SelvoLio.DH2.Stats
{
    using System.ComponentModel;

    [DHStat("Position")]
    public class PositionStat : DHBaseStat
    {
        /// <summary>
        /// The DefaultValue attribute is only metadata; the constructor and Reset set Undefined
        /// themselves.
        /// </summary>
        [DefaultValue(EnumPosition.Undefined)]
        private EnumPosition statValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionStat"/> class.
        /// </summary>
        public PositionStat()
            : base()
        {
            this.statValue = EnumPosition.Undefined;
        }

        public override StatDataType DataType
        {
            get { return StatDataType.Text; }
        }

        public override string ReportColumnResourceKey
        {
            get { return null; }
        }

        public override object Value
        {
            // ToAmericanString turns the stored position into the displayed text, including the
            // Undefined value held before any hand or after Reset.
            get { return this.statValue.ToAmericanString(); }
        }

        public override object Numerator
        {
            get
            {
                return null;
            }
        }

        public override object Denominator
        {
            get
            {
                return null;
            }
        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Each call overwrites the value, so only the most recent hand's position remains;
            // every hand is accepted.
            this.statValue = playerHand.Position;

            return true;
        }

        public override void Reset()
        {
            this.statValue = EnumPosition.Undefined;
        }

        public override DHBaseStat Clone()
        {
            PositionStat stat = (PositionStat)base.Clone();

            stat.statValue = this.statValue;

            return stat;
        }
    }
}
