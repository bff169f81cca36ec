/*
 * Gives the seat of the most recently processed hand as a short text label. Each call overwrites
 * the label, so Value reflects only the last hand.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatPosition : StatBase
    {
        string positionString = string.Empty;
        public override object Value { get { return positionString; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // The checks run in order and stop at the first match, mapping to BB, SB, EP, MP, CO
            // or BT.
            if (currentHand.Position == PositionType.BigBlind)
            {
                this.positionString = "BB"; return;
            }
            if (currentHand.Position == PositionType.SmallBlind)
            {
                this.positionString = "SB"; return;
            }
            if (currentHand.Position == PositionType.EarlyPosition)
            {
                this.positionString = "EP"; return;
            }
            if (currentHand.Position == PositionType.MiddlePosition)
            {
                this.positionString = "MP"; return;
            }
            if (currentHand.Position == PositionType.Cutoff)
            {
                this.positionString = "CO"; return;
            }
            if (currentHand.Position == PositionType.Button)
            {
                this.positionString = "BT"; return;
            }
            // Any other PositionType, such as NoPositionType, sets the label back to an empty
            // string.
            this.positionString = "";

        }
    }
}
