
/*
 * Labels a player's flop draw as a monster, strong, weak or unknown draw by combining the hand's
 * flush-draw and straight-draw categories. ProcessPlayerHand tests the tiers from strongest to
 * weakest and returns at the first match, so a hand that fits more than one tier gets the higher
 * label. Each call overwrites the label held in the single field, and Value returns whatever the
 * last call wrote. The stat is plain text with no counting or aggregation.
 */
namespace SelvoLio.HM3
{
    /// <summary>
    /// Hand strength
    /// </summary>
    public class StatFlopDrawStrength : StatBase
    {
        //
        // Working variables
        //
        string _draw_strength;

        //
        // Constructors and finalizers
        //
        public StatFlopDrawStrength() : base()
        {
            // Until the first ProcessPlayerHand call, Value returns this empty string.
            _draw_strength = "";
        }

        //
        // Public methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A monster needs both a qualifying flush draw and one of the four straight draws; for
            // example, TwoCardLowFlushDraw with OneCardGutshotStraightDraw gives Monsters.
            if (playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardLowFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardNutFlushDraw)
            {
                if (playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardGutshotStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardGutshotStraightDraw)
                {
                    _draw_strength = StringConstants.DrawStrengths.Monsters;
                    return;
                }
            }
            // This is reached only when the hand is not a monster, and either side alone is
            // enough. One-card straight draws are not in this list, so
            // OneCardOpenEndedStraightDraw without a qualifying flush draw falls through to the
            // weak test.
            if (playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardLowFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardNutFlushDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardGutshotStraightDraw)
            {
                _draw_strength = StringConstants.DrawStrengths.Strong;
                return;
            }
            // Weak needs both sides to be in the weak sets; for example, OneCardHighFlushDraw with
            // TwoCardBackdoorStraightDraw gives Weak.
            if (playerhand.FlopFlushDrawValue == FlushDrawType.NoFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardLowFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardBackdoorNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardBackdoorFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardBackDoorNutFlushDraw)
            {
                if (playerhand.FlopStraightDrawValue == StraightDrawType.NoStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardGutshotStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardBackdoorStraightDraw)
                {
                    _draw_strength = StringConstants.DrawStrengths.Weak;
                    return;
                }
            }
            // Any combination that none of the three tests covers ends here, and the label carries
            // both raw enum names so the unmatched pair can be read from the text.
            _draw_strength = StringConstants.DrawStrengths.Unknown + ". " + StringConstants.DrawStrengths.FlushDraw + "=" + playerhand.FlopFlushDrawValue.ToString() + ", " + StringConstants.DrawStrengths.StraightDraw + "=" + playerhand.FlopStraightDrawValue.ToString();
        }
        public override string Header => StringConstants.DrawStrengths.Header;
        public override string SearchTerms => "flopdrawstrength;";
        public override string UserStatname => StringConstants.DrawStrengths.Header;
        public override StatCategories Category => StatCategories.General;
        public override string NumericalSortKey1 => "a";
        public override string HeaderMouseOverText => "The strength of the draw player has on the flop. Monster draws are defined as flush or straight draws with double outs. Strong draws are flush or straight draws with single outs. Weak draws are two-card back door draws, one card flush draws, or one card straight draws - these are draws that don't show any real signs of strength. Unknown draws are not really draws and serve to alert you to a bug in LeakBuster.";
        public override string MouseOverText => "";
        public override object Value
        {
            get { return _draw_strength; }
        }
        /// <summary>
        /// A null denominator fits the text data type and the None aggregator, since nothing is
        /// counted.
        /// </summary>
        public override object Denominator => null;
        public override StatAggregators Aggregator => StatAggregators.None;
        public override StatDataTypes DataType => StatDataTypes.Text;
        /// <summary>
        /// The clone is a new instance with an empty label and does not copy the current label.
        /// </summary>
        public override object Clone()
        {
            return new StatFlopDrawStrength();
        }
    }
}
