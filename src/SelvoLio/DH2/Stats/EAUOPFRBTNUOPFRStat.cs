/*
 * Compares how often DidPFR is set in unopened pots at positions where IsEP() holds with how often
 * it is set at positions where IsBTN() holds. ProcessHand keeps a separate chance count and raise
 * count for each group, using atomic increments. Value divides the first group's rate by the
 * second's, and Numerator and Denominator report those two rates rather than raw counts.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("EAUOPFRBTNUOPFR")]
    public class EAUOPFRBTNUOPFRStat : DHBaseStat
    {
        /// <summary>
        /// Early-position and button open raises, and the chances for each.
        /// </summary>
        int earlyRaises = 0;
        int buttonRaises = 0;

        /// <summary>
        /// Chances are unopened, non-walk hands at the matching position where a raise was
        /// possible; they are the denominators of the two rates.
        /// </summary>
        int earlyChances = 0;
        int buttonChances = 0;

        public override StatDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataType.Decimal;
            }
        }

        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_EAUOPFRBTNUOPFR;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EarlyToButtonRatio();
            }
        }

        public override object Numerator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EarlyRate();
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ButtonRate();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double EarlyRate()
        {          
            if (earlyChances <= 0)
            {
                return 0;
            }

            return (double)earlyRaises / earlyChances;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ButtonRate()
        {
            if (buttonChances <= 0)
            {
                return 0;
            }

            return (double)buttonRaises / buttonChances;
        }

        /// <summary>
        /// Example: 2 raises in 10 early chances gives 0.2 and 5 in 10 button chances gives 0.5, so
        /// Value is 0.4. If the button rate is 0, including when chances exist but no button raise
        /// happened, Value is 0 rather than infinity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double EarlyToButtonRatio()
        {
            double denominator = ButtonRate();

            if(denominator <= 0)
            {
                return 0;
            }

            return  EarlyRate() / denominator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Walk hands and hands with no raise possible count toward neither group.
            if(playerHand.IsWalkHand || playerHand.NoRaisePossible)
            {
                return false;
            }

            // Returns true whenever the hand is a chance for either group, raised or not. A
            // position for which both IsEP() and IsBTN() hold would update both groups.
            if ((playerHand.Position.IsEP() || playerHand.Position.IsBTN()) && playerHand.IsUnopened)
            {
                if(playerHand.Position.IsEP())
                {
                    Interlocked.Increment(ref earlyChances);      
                }

                if(playerHand.Position.IsBTN())
                {
                    Interlocked.Increment(ref buttonChances);     
                }

                if (playerHand.DidPFR && playerHand.Position.IsEP())
                {
                    Interlocked.Increment(ref earlyRaises);                    
                }

                if (playerHand.DidPFR && playerHand.Position.IsBTN())
                {
                    Interlocked.Increment(ref buttonRaises);     
                }

                return true;

            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            Interlocked.Exchange(ref earlyRaises, 0);
            Interlocked.Exchange(ref earlyChances, 0);

            Interlocked.Exchange(ref buttonRaises, 0);
            Interlocked.Exchange(ref buttonChances, 0);            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DHBaseStat Clone()
        {
            EAUOPFRBTNUOPFRStat result = (EAUOPFRBTNUOPFRStat)base.Clone();
            
            result.earlyRaises = earlyRaises;
            result.earlyChances = earlyChances;
            
            result.buttonRaises = buttonRaises;
            result.buttonChances = buttonChances;

            return result;
        }
    }
}
