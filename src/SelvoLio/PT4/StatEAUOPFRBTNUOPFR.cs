/*
 * Counts hands where the player acted first in an unopened pot at EarlyPosition and at Button, and
 * how many of those had DidPFR set. Value then compares the two seats by dividing the button rate
 * by the early rate.
 */
using SelvoLio.PT4;
using System;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    class StatEAUOPFRBTNUOPFR : StatBase
    {

        decimal EAUnopenedfirstin = 0;
        decimal EAUnopenedfirstinPFRcount = 0;
        decimal BTNUnopenedfirstin = 0;
        decimal BTNUnopenedfirstinPFRcount = 0;

        /// <summary>
        /// Example: 8 of 20 button chances and 2 of 10 early chances give 0.4 / 0.2 = 2. Each of
        /// the three divisions goes through SafeDivide.
        /// </summary>
        public override object Value { get { return SafeDivide(SafeDivide(BTNUnopenedfirstinPFRcount, BTNUnopenedfirstin), SafeDivide(EAUnopenedfirstinPFRcount, EAUnopenedfirstin)); ; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Decimal; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Any preflop situation other than unopened leaves all four counters unchanged.
            if (currentHand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) 
            {
                return; 
            }

            if (currentHand.Position == PositionType.EarlyPosition)
            {
                EAUnopenedfirstin++;
                if (currentHand.DidPFR)
                {
                    EAUnopenedfirstinPFRcount++;
                }
            }
            if(currentHand.Position == PositionType.Button)
            {
                BTNUnopenedfirstin++;
                if (currentHand.DidPFR)
                {
                    BTNUnopenedfirstinPFRcount++;
                }
            }
        }
    }
}
