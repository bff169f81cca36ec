/*
 * Assigns each processed hand a text label that describes its flop draw, built from the flush-draw
 * and straight-draw values on the player hand. ProcessPlayerHand tests the cases in a fixed order,
 * and the first one that matches sets the label, so later cases only apply when earlier ones
 * failed. The label is overwritten on every call, so Value reflects only the most recent hand
 * rather than a total. Because the stat is Text with no aggregator and no denominator, there is no
 * ratio to compute.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatFlopDrawStrength : StatBase
    {

        /// <summary>
        /// Label for the last hand processed; the constructor sets it to an empty string so Value
        /// is never null before the first hand.
        /// </summary>
        private string value;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // combo if both
            if ((playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardLowFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardNutFlushDraw)
                && (playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardGutshotStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardGutshotStraightDraw))
            {
                // A combo needs one of the four listed strong flush draws together with any of the
                // four listed straight draws, for example TwoCardNutFlushDraw with
                // OneCardGutshotStraightDraw.
                this.value = HMConstants.FlopDrawStrengthColorCombo;
                return;
            }
            else
            if (playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardLowFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardNutFlushDraw ||
                playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardGutshotStraightDraw)
            {
                // Reached only when the combo test failed, so here either a strong flush draw came
                // with no listed straight draw, or a two-card open-ended or gutshot straight draw
                // came without a strong flush draw. Example: OneCardNutFlushDraw with
                // NoStraightDraw.
                this.value = HMConstants.FlopDrawStrengthFlushDraw;
                return;
            }
            else
            if ((playerhand.FlopFlushDrawValue == FlushDrawType.NoFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardHighFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardLowFlushDraw ||
                playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardBackdoorNutFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.TwoCardBackdoorFlushDraw || playerhand.FlopFlushDrawValue == FlushDrawType.OneCardBackDoorNutFlushDraw)
                && (playerhand.FlopStraightDrawValue == StraightDrawType.NoStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardOpenEndedStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.OneCardGutshotStraightDraw || playerhand.FlopStraightDrawValue == StraightDrawType.TwoCardBackdoorStraightDraw))
            {
                // Covers hands with only weak or backdoor draws on both sides, for example
                // NoFlushDraw with OneCardOpenEndedStraightDraw; one-card straight draws land here
                // unless a strong flush draw was also present.
                this.value = HMConstants.FlopDrawStrengthGutshot;
                return;
            }
            else
            {
                // Any combination of values outside the lists above falls through to here. The
                // label then carries both enum names, separated by the HMConstants separator,
                // after the default prefix.
                this.value = HMConstants.FlopDrawStrengthDefault + playerhand.FlopFlushDrawValue.ToString() + HMConstants.Spacewithandcomma + playerhand.FlopStraightDrawValue.ToString();
                return;
            }

        }

        public override string Header
        {
            get {
                return HMConstants.flopDrawStrength;
            }
        }

        public override string SearchTerms
        {
            get {
                return HMConstants.SearchTermsGeneralHudOrReports;
            }
        }

        public override string UserStatname
        {
            get {
                return HMConstants.flopDrawStrength;
            }
        }

        public override StatCategories Category
        {
            get {
                return StatCategories.General;
            }
        }

        public override string NumericalSortKey1
        {
            get {
                // Unlike the percentage stats, which use HMConstants.Zero, this text stat uses a
                // different sort key constant.
                return HMConstants.max1000;
            }
        }

        public override string HeaderMouseOverText
        {
            get {
                return HMConstants.HudFlopDrawStrength;
            }
        }

        public override string MouseOverText
        {
            get {
                return "";
            }
        }

        public override Object Value
        {
            get {
                // Returns a string, not a decimal, since DataType is Text.
                return this.value;
            }
        }

        public override Object Denominator
        {
            get {
                // Null because a per-hand label has no count to divide by.
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            get {
                return StatAggregators.None;
            }
        }

        public override StatDataTypes DataType
        {
            get {
                return StatDataTypes.Text;
            }
        }

        public StatFlopDrawStrength()
        {
            // Starts with an empty label so Value has a string before any hand is processed.
            this.value = "";
        }

        public override object Clone()
        {
            // The clone runs the constructor, so its label is reset to an empty string instead of
            // copying the current one.
            return new StatFlopDrawStrength();
        }

    }
}
