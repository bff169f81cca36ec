/*
 * Measures how often the small blind voluntarily puts money in when the pot reaches it unopened,
 * as VPIP hands over chances. ProcessPlayerHand counts a chance for each unopened small-blind
 * hand, and counts a VPIP when DidVPIP is set. There is no stack-size filter here, so every
 * unopened small-blind hand is a chance. The remaining members report the ratio and fixed labels.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSBUOVPIP : StatBase
    {
        private int _opportunities_int;
        private int _pip_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            // The chance is counted before the VPIP check, so folds count as chances that were not
            // taken.
            Interlocked.Increment(ref _opportunities_int);


            if (playerhand.DidVPIP == false)
                return;

            Interlocked.Increment(ref _pip_int);
        }
        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB UO VPIP"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of time you VPIP in the SB vs. an un-opened MB"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The num opportunities is " + _opportunities_int.ToString() + ". The count is " + _pip_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_opportunities_int > 0)
                {
                    // Example: 70 VPIP hands in 100 chances gives 0.7.
                    return ((decimal)_pip_int * (decimal)1.0) / ((decimal)_opportunities_int);
                }
                else
                {
                    // This is returned whenever no chance has been counted, so no division by zero
                    // occurs.
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Denominator exposes the chance count itself, boxed as an int.
                return _opportunities_int;
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB UO PIP"; }
        }


        #region Constructors

        /// <summary>
        /// Clone gives a new stat with zeroed counters, not a copy of this one's counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBUOVPIP();
        }

        #endregion

    }

}
