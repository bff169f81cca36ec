/*
 * Gives a text label for the kind of preflop action the player faced. Each ProcessPlayerHand call
 * maps the hand's PreflopActionFacingPlayer value to a fixed label and overwrites the stored one.
 * Value therefore reports only the most recent hand that matched a case, not a tally. A value with
 * no case leaves the previous label in place, and before any hand matches, Value is the empty
 * string set in the constructor. Denominator is null and Aggregator is None, which fits a value
 * that is plain text per hand.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#pragma warning disable 1591
namespace SelvoLio.HM2
{
    public class StatPreflopActionFacingPlayer : StatBase
    {
        #region Declarations and Constructors
        /// <summary>
        /// The label from the last hand that matched a case; it is never combined with earlier
        /// hands.
        /// </summary>
        string ActionFacing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPreflopActionFacingPlayer() : base()
        {
            // Starting with the empty string gives Value a non-null result before any hand is
            // processed.
            ActionFacing = "";
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            switch (playerhand.PreflopActionFacingPlayer)
            {
                // Any enum value not listed returns at once without touching ActionFacing, so the
                // label from an earlier hand stays visible.
                default:
                    return;

                // Each label starts with a digit from 1 to 7 that does not follow the order of the
                // cases here, since Unopened is 1 and this case is 2. If the labels are sorted as
                // text, that digit sets their order, so new cases need a prefix that is not
                // already used.
                case PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind:
                    ActionFacing = "2-Folded To Big Blind";
                    break;

                case PreflopActionFacingPlayerType.Unopened:
                    ActionFacing = "1-Unopened";
                    break;

                case PreflopActionFacingPlayerType.OneLimper:
                    ActionFacing = "3-One Limper";
                    break;

                case PreflopActionFacingPlayerType.TwoOrMoreLimpers:
                    ActionFacing = "4-Two+ Limpers";
                    break;

                case PreflopActionFacingPlayerType.Raiser:
                    ActionFacing = "5-Raiser";
                    break;

                case PreflopActionFacingPlayerType.RaiserPlusCallers:
                    ActionFacing = "6-Raiser + Limpers";
                    break;

                case PreflopActionFacingPlayerType.TwoOrMoreRaisers:
                    ActionFacing = "7-Two+ Raisers";
                    break;
            }
        }

        #region Header Related Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PF-Vs";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PF-Vs/PFF/PFf/PFF/PFf/vsfirst/vsfirstaction/first action/firstaction/firstaction vs/unopened/limped/raised/open/open raised";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PF-Vs"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0050"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "The type of preflop action that the player faced"; }
        }
        #endregion

        #region MouseOverText Related Properties
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ActionFacing; }
        }
        /// <summary>
        /// No count lies behind a text label, so no denominator is given.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Text; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with an empty label.
            return new StatPreflopActionFacingPlayer();
        }
        #endregion
    }
}
#pragma warning restore 1591
