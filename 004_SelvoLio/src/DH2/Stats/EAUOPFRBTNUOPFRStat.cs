using System;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    /// <summary>
    /// Compares the open-raise rate in early position with the open-raise rate on the button.
    /// </summary>
    [DHStat("EAUOPFRBTNUOPFR")]
    public class EAUOPFRBTNUOPFRStat : DHBaseStat
    {
        /// <summary>
        /// ppfr and ffr count early-position raises and chances; upfr and sfr count button raises
        /// and chances.
        /// </summary>
        int ppfr = 0;
        int upfr = 0;

        int ffr = 0;
        int sfr = 0;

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

        /// <summary>
        /// Value is the early rate divided by the button rate. Example: 2 of 10 early and 4 of 8
        /// button gives 0.2 / 0.5 = 0.4.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ratio2();
            }
        }

        /// <summary>
        /// Numerator and Denominator here are the two rates themselves, not raw counts, unlike the
        /// percentage stats.
        /// </summary>
        public override object Numerator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ratio1();
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return denominator2();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ratio1()
        {          
            if (ffr <= 0)
            {
                return 0;
            }

            return (double)ppfr / ffr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double denominator2()
        {
            if (sfr <= 0)
            {
                return 0;
            }

            return (double)upfr / sfr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ratio2()
        {
            double denominator = denominator2();

            // A button rate of zero, from no chances or no raises, reports 0 instead of dividing
            // by zero.
            if(denominator <= 0)
            {
                return 0;
            }

            return  ratio1() / denominator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Walks and hands where no raise was possible count toward neither position.
            if(playerHand.IsWalkHand || playerHand.NoRaisePossible)
            {
                return false;
            }

            // A chance is counted first, so a raise counter can never exceed its chance counter.
            if ((playerHand.Position.IsEP() || playerHand.Position.IsBTN()) && playerHand.IsUnopened)
            {
                if(playerHand.Position.IsEP())
                {
                    Interlocked.Increment(ref ffr);      
                }

                if(playerHand.Position.IsBTN())
                {
                    Interlocked.Increment(ref sfr);     
                }

                if (playerHand.DidPFR && playerHand.Position.IsEP())
                {
                    Interlocked.Increment(ref ppfr);                    
                }

                if (playerHand.DidPFR && playerHand.Position.IsBTN())
                {
                    Interlocked.Increment(ref upfr);     
                }

                // True means an opportunity was recorded, whether or not the player raised.
                return true;

            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            Interlocked.Exchange(ref ppfr, 0);
            Interlocked.Exchange(ref ffr, 0);

            Interlocked.Exchange(ref upfr, 0);
            Interlocked.Exchange(ref sfr, 0);            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DHBaseStat Clone()
        {
            EAUOPFRBTNUOPFRStat result = (EAUOPFRBTNUOPFRStat)base.Clone();
            
            result.ppfr = ppfr;
            result.ffr = ffr;
            
            result.upfr = upfr;
            result.sfr = sfr;

            return result;
        }
    }
}
