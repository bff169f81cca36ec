using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.DH2
{
    /// <summary>
    /// Class DHPlayerHand.
    /// </summary>
    public partial class DHPlayerHand
    {
        /// <summary>
        /// Gets a value indicating whether [facing double barrel3 bet pot].
        /// </summary>
        /// <value><c>true</c> if [facing double barrel3 bet pot]; otherwise, <c>false</c>.</value>
        public bool FacingDoubleBarrel3BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the denominator that pairs with the 3-bet-pot fold count, and it uses
                // the same pot and barrel conditions.
                return In3BetPot && FacingDoubleBarrel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [fold to double barrel4 bet pot].
        /// </summary>
        /// <value><c>true</c> if [fold to double barrel4 bet pot]; otherwise, <c>false</c>.</value>
        public bool FoldToDoubleBarrel4BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A fold is counted only when the whole turn line is exactly F or XF. A fold that
                // comes after any other turn action does not match.
                return In4BetPot && FacingDoubleBarrel && (TurnActions.Equals(ConstantStrings.F) || TurnActions.Equals(ConstantStrings.XF));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [facing double barrel4 bet pot].
        /// </summary>
        /// <value><c>true</c> if [facing double barrel4 bet pot]; otherwise, <c>false</c>.</value>
        public bool FacingDoubleBarrel4BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the denominator for FoldToDoubleBarrel4BetPot, so the two must keep the
                // same pot and barrel conditions.
                return In4BetPot && FacingDoubleBarrel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [fold to double barrel ip].
        /// </summary>
        /// <value><c>true</c> if [fold to double barrel ip]; otherwise, <c>false</c>.</value>
        public bool FoldToDoubleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Folds use the same exact F or XF match as the pot-type checks, here limited to
                // in-position spots.
                return FacingDoubleBarrelIP && (TurnActions.Equals(ConstantStrings.F) || TurnActions.Equals(ConstantStrings.XF));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [facing double barrel ip].
        /// </summary>
        /// <value><c>true</c> if [facing double barrel ip]; otherwise, <c>false</c>.</value>
        public bool FacingDoubleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The hand counts as in position if the turn is played in position. It also counts
                // when the relative position is 0 and the turn line does not start with a check.
                return FacingDoubleBarrel && (TurnInPosition || ((TurnRelativePosition == 0) && !TurnActions.StartsWith(ConstantStrings.X)));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [fold to double barrel oop].
        /// </summary>
        /// <value><c>true</c> if [fold to double barrel oop]; otherwise, <c>false</c>.</value>
        public bool FoldToDoubleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Folds use the same exact F or XF match, here limited to out-of-position spots.
                return FacingDoubleBarrelOOP && (TurnActions.Equals(ConstantStrings.F) || TurnActions.Equals(ConstantStrings.XF));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [facing double barrel oop].
        /// </summary>
        /// <value><c>true</c> if [facing double barrel oop]; otherwise, <c>false</c>.</value>
        public bool FacingDoubleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The hand counts as out of position if the relative position is above 0 and the
                // turn is not played in position. It also counts when the relative position is 0
                // and more than one turn action is recorded. These conditions are checked on their
                // own, separately from the in-position test in FacingDoubleBarrelIP.
                return FacingDoubleBarrel && ((TurnRelativePosition > 0 && !TurnInPosition) || (TurnRelativePosition == 0 && TurnActions.Length > 1));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [fold to c bet SRP].
        /// </summary>
        /// <value><c>true</c> if [fold to c bet SRP]; otherwise, <c>false</c>.</value>
        public bool FoldToCBetSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Combines the single-raised-pot flag with the flop continuation bet fold flag. It
                // pairs with FacingCBetSRP.
                return IsSRP && Foldedtoflopcontinuationbet;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [facing c bet SRP].
        /// </summary>
        /// <value><c>true</c> if [facing c bet SRP]; otherwise, <c>false</c>.</value>
        public bool FacingCBetSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the denominator for FoldToCBetSRP.
                return IsSRP && Facingflopcontinuationbet;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove1to8bb u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove1to8bb u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShove1to8bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stack depth buckets use a lower bound that is included and an upper bound that
                // is excluded. The "1to8" bucket therefore covers every value from 1.0 up to 8.99,
                // and the buckets meet with no gap or overlap. For example, 8.5 BB falls here and
                // 9.0 BB falls in the 9to14 bucket. Values below 1.0 fall in no bucket at all.
                return SBOpenShoveUOPot && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove9to14bb u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove9to14bb u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShove9to14bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBOpenShoveUOPot && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove15to25bb u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove15to25bb u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShove15to25bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBOpenShoveUOPot && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove26to50bb u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove26to50bb u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShove26to50bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBOpenShoveUOPot && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove51plusbb u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove51plusbb u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShove51plusbbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // There is no upper bound, so this bucket holds every shove of 51 BB or more that
                // SBOpenShoveUOPot accepts.
                return SBOpenShoveUOPot && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB open shove u o pot].
        /// </summary>
        /// <value><c>true</c> if [sB open shove u o pot]; otherwise, <c>false</c>.</value>
        public bool SBOpenShoveUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Counts as a shove when the raise, the small blind already posted and the ante
                // together reach the starting stack. The small blind is added only in the SB
                // checks, because only the SB has a blind in the pot before acting. For example,
                // with a stack of 1000, an ante of 10 and a small blind of 5, a raise of 985 cents
                // is enough.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && (((OpenRaisePreflopInCents + SmallBlindInCents + GameType.Anteincents) >= StartingStackInCents) && Position.IsSB());
            }
        }

        /// <summary>
        /// BTNs the open shove1to8bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [btn open shove1to8bb u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShove1to8bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNOpenShoveUOPot && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// BTNs the open shove9to14bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [btn open shove9to14bb u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShove9to14bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNOpenShoveUOPot && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// BTNs the open shove15to25bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [btn open shove15to25bb u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShove15to25bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNOpenShoveUOPot && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// BTNs the open shove26to50bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [btn open shove26to50bb u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShove26to50bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNOpenShoveUOPot && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// BTNs the open shove51plusbb u o pot.
        /// </summary>
        /// <value><c>true</c> if [btn open shove51plusbb u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShove51plusbbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNOpenShoveUOPot && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN open shove u o pot].
        /// </summary>
        /// <value><c>true</c> if [BTN open shove u o pot]; otherwise, <c>false</c>.</value>
        public bool BTNOpenShoveUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same shove test as the SB version but without the small blind, since the button
                // posts no blind. For example, with a stack of 1000 and an ante of 10, the raise
                // must be at least 990 cents.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsBTN());
            }
        }

        /// <summary>
        /// COs the open shove1to8bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [co open shove1to8bb u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShove1to8bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COOpenShoveUOPot && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// COs the open shove9to14bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [co open shove9to14bb u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShove9to14bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COOpenShoveUOPot && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// COs the open shove15to25bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [co open shove15to25bb u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShove15to25bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COOpenShoveUOPot && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// COs the open shove26to50bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [co open shove26to50bb u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShove26to50bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COOpenShoveUOPot && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// COs the open shove51plusbb u o pot.
        /// </summary>
        /// <value><c>true</c> if [co open shove51plusbb u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShove51plusbbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COOpenShoveUOPot && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [co open shove u o pot].
        /// </summary>
        /// <value><c>true</c> if [co open shove u o pot]; otherwise, <c>false</c>.</value>
        public bool COOpenShoveUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold as the button check, with no blind added, and
                // applies it to the CO seat.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && (((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents) && Position.IsCO());
            }
        }

        /// <summary>
        /// MPs the open shove1to8bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [mp open shove1to8bb u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShove1to8bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPOpenShoveUOPot && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// MPs the open shove9to14bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [mp open shove9to14bb u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShove9to14bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPOpenShoveUOPot && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// MPs the open shove15to25bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [mp open shove15to25bb u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShove15to25bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPOpenShoveUOPot && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// MPs the open shove26to50bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [mp open shove26to50bb u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShove26to50bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPOpenShoveUOPot && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// MPs the open shove51plusbb u o pot.
        /// </summary>
        /// <value><c>true</c> if [mp open shove51plusbb u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShove51plusbbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPOpenShoveUOPot && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [MP open shove u o pot].
        /// </summary>
        /// <value><c>true</c> if [MP open shove u o pot]; otherwise, <c>false</c>.</value>
        public bool MPOpenShoveUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold with no blind added, applied to the MP seat.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && (((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents) && Position.IsMP());
            }
        }

        /// <summary>
        /// EPs the open shove1to8bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [ep open shove1to8bb u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShove1to8bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPOpenShoveUOPot && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// EPs the open shove9to14bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [ep open shove9to14bb u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShove9to14bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPOpenShoveUOPot && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// EPs the open shove15to25bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [ep open shove15to25bb u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShove15to25bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPOpenShoveUOPot && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// EPs the open shove26to50bb u o pot.
        /// </summary>
        /// <value><c>true</c> if [ep open shove26to50bb u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShove26to50bbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPOpenShoveUOPot && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// EPs the open shove51plusbb u o pot.
        /// </summary>
        /// <value><c>true</c> if [ep open shove51plusbb u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShove51plusbbUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPOpenShoveUOPot && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [EP open shove u o pot].
        /// </summary>
        /// <value><c>true</c> if [EP open shove u o pot]; otherwise, <c>false</c>.</value>
        public bool EPOpenShoveUOPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold with no blind added, applied to the EP seat.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && (((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents) && Position.IsEP());
            }
        }

        /// <summary>
        /// Gets a value indicating whether [open shove].
        /// </summary>
        /// <value><c>true</c> if [open shove]; otherwise, <c>false</c>.</value>
        public bool OpenShove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Written as a negated less-than, this is the same as raise plus ante being at
                // least the stack. It checks no position and does not add the small blind, so an
                // SB open shove that needs its posted blind to reach the stack is counted by
                // SBOpenShoveUOPot but not here.
                return IsUnopened && PreflopActions.StartsWith(ConstantStrings.r) && !((OpenRaisePreflopInCents + GameType.Anteincents) < StartingStackInCents);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limpped pot].
        /// </summary>
        /// <value><c>true</c> if [limpped pot]; otherwise, <c>false</c>.</value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsLimpedPot()
        {
            // Accepts an unopened pot as well as one with one or more limpers, as long as the
            // player's first preflop action starts with c. This means an open limp and an
            // over-limp both count.
            return (PreflopFacingAction == EnumFacingPreflop.Unopened || PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers) && PreflopActions.StartsWith(ConstantStrings.c);
        }

        /// <summary>
        /// Gets a value indicating whether [limped and raised pot].
        /// </summary>
        /// <value><c>true</c> if [limped and raised pot]; otherwise, <c>false</c>.</value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsLimpedAndRaisedPot()
        {
            // Only unopened or limped pots qualify; any other facing action goes on to the false
            // result below.
            if (PreflopFacingAction == EnumFacingPreflop.Unopened || PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers)
            {
                // The preflop line must begin with a limp.
                if (PreflopActions.StartsWith(ConstantStrings.c))
                {
                    // Beyond the prefix match, the line must also be longer than one character.
                    return (PreflopActions.Length > 1);
                }
            }
            // Reached for any other preflop facing action, and also when the line does not begin
            // with a limp.
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether [limp_e p fold to_pfr].
        /// </summary>
        /// <value><c>true</c> if [limp_e p fold to_pfr]; otherwise, <c>false</c>.</value>
        public bool LimpEPFoldToPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True for an EP hand that limps, faces a raise and then folds.
                return Position.IsEP() && IsLimpedAndRaisedPot() && PreflopActions.Length == 2 && PreflopActions.EndsWith(ConstantStrings.F);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_e p facedp FR].
        /// </summary>
        /// <value><c>true</c> if [limp_e p facedp FR]; otherwise, <c>false</c>.</value>
        public bool LimpEPFacedPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Pairs with LimpEPFoldToPFR, using the limp-then-raised test for the same seat.
                return Position.IsEP() && IsLimpedAndRaisedPot();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_m p fold to_pfr].
        /// </summary>
        /// <value><c>true</c> if [limp_m p fold to_pfr]; otherwise, <c>false</c>.</value>
        public bool LimpMPFoldToPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsMP() && IsLimpedAndRaisedPot() && PreflopActions.Length == 2 && PreflopActions.EndsWith(ConstantStrings.F);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_m p facedp FR].
        /// </summary>
        /// <value><c>true</c> if [limp_m p facedp FR]; otherwise, <c>false</c>.</value>
        public bool LimpMPFacedPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsMP() && IsLimpedAndRaisedPot();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_c o fold to_pfr].
        /// </summary>
        /// <value><c>true</c> if [limp_c o fold to_pfr]; otherwise, <c>false</c>.</value>
        public bool LimpCOFoldToPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsCO() && IsLimpedAndRaisedPot() && PreflopActions.Length == 2 && PreflopActions.EndsWith(ConstantStrings.F);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_c o facedp FR].
        /// </summary>
        /// <value><c>true</c> if [limp_c o facedp FR]; otherwise, <c>false</c>.</value>
        public bool LimpCOFacedPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsCO() && IsLimpedAndRaisedPot();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_b t n fold to_pfr].
        /// </summary>
        /// <value><c>true</c> if [limp_b t n fold to_pfr]; otherwise, <c>false</c>.</value>
        public bool LimpBTNFoldToPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsBTN() && IsLimpedAndRaisedPot() && PreflopActions.Length == 2 && PreflopActions.EndsWith(ConstantStrings.F);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_b t n facedp FR].
        /// </summary>
        /// <value><c>true</c> if [limp_b t n facedp FR]; otherwise, <c>false</c>.</value>
        public bool LimpBTNFacedPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsBTN() && IsLimpedAndRaisedPot();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_s b fold to_pfr].
        /// </summary>
        /// <value><c>true</c> if [limp_s b fold to_pfr]; otherwise, <c>false</c>.</value>
        public bool LimpSBFoldToPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The SB uses the same limp-then-fold test as every other seat, so no blind is
                // treated differently here.
                return Position.IsSB() && IsLimpedAndRaisedPot() && PreflopActions.Length == 2 && PreflopActions.EndsWith(ConstantStrings.F);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [limp_s b facedp FR].
        /// </summary>
        /// <value><c>true</c> if [limp_s b facedp FR]; otherwise, <c>false</c>.</value>
        public bool LimpSBFacedPFR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Position.IsSB() && IsLimpedAndRaisedPot();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [any limpped pot].
        /// </summary>
        /// <value><c>true</c> if [any limpped pot]; otherwise, <c>false</c>.</value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAnyLimpedPot()
        {
            // Unlike IsLimpedPot, an unopened pot is excluded, so the player must be facing at
            // least one limper. No check is made on the player's own action here.
            return (PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers);
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers1to8bb].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers1to8bb]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers1to8bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shove-over-limpers buckets use the same included lower bound and excluded upper
                // bound as the open-shove buckets. For example, 14.9 BB falls in 9to14 and 15.0 BB
                // falls in 15to25.
                return SBShoveOverLimpers && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers9to14bb].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers9to14bb]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers9to14bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBShoveOverLimpers && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers15to25bb].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers15to25bb]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers15to25bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBShoveOverLimpers && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers26to50bb].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers26to50bb]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers26to50bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBShoveOverLimpers && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers51plusbb].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers51plusbb]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers51plusbb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SBShoveOverLimpers && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [sB shove over limpers].
        /// </summary>
        /// <value><c>true</c> if [sB shove over limpers]; otherwise, <c>false</c>.</value>
        public bool SBShoveOverLimpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same all-in test as the SB open shove, including the posted small
                // blind. It differs only in requiring at least one limper ahead instead of an
                // unopened pot.
                return IsAnyLimpedPot() && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + SmallBlindInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsSB());
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers1to8bb].
        /// </summary>
        /// <value><c>true</c> if [btn shove over limpers1to8bb]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers1to8bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNShoveOverLimpers && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers9to14bb].
        /// </summary>
        /// <value><c>true</c> if [btn shove over limpers9to14bb]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers9to14bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNShoveOverLimpers && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers15to25bb].
        /// </summary>
        /// <value><c>true</c> if [btn shove over limpers15to25bb]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers15to25bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNShoveOverLimpers && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers26to50bb].
        /// </summary>
        /// <value><c>true</c> if [btn shove over limpers26to50bb]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers26to50bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNShoveOverLimpers && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers51plusbb].
        /// </summary>
        /// <value><c>true</c> if [btn shove over limpers51plusbb]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers51plusbb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BTNShoveOverLimpers && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN shove over limpers].
        /// </summary>
        /// <value><c>true</c> if [BTN shove over limpers]; otherwise, <c>false</c>.</value>
        public bool BTNShoveOverLimpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same all-in test as the button open shove, with no blind added, but this time
                // after one or more limpers.
                return IsAnyLimpedPot() && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsBTN());
            }
        }

        /// <summary>
        /// COs the shove over limpers1to8bb.
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers1to8bb]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers1to8bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COShoveOverLimpers && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// COs the shove over limpers9to14bb.
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers9to14bb]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers9to14bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COShoveOverLimpers && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// COs the shove over limpers15to25bb.
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers15to25bb]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers15to25bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COShoveOverLimpers && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// COs the shove over limpers26to50bb.
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers26to50bb]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers26to50bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COShoveOverLimpers && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// COs the shove over limpers51plusbb.
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers51plusbb]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers51plusbb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return COShoveOverLimpers && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [co shove over limpers].
        /// </summary>
        /// <value><c>true</c> if [co shove over limpers]; otherwise, <c>false</c>.</value>
        public bool COShoveOverLimpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold as the button over-limp check, applied to the CO
                // seat.
                return IsAnyLimpedPot() && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsCO());
            }
        }

        /// <summary>
        /// MPs the shove over limpers1to8bb.
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers1to8bb]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers1to8bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPShoveOverLimpers && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// MPs the shove over limpers9to14bb.
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers9to14bb]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers9to14bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPShoveOverLimpers && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// MPs the shove over limpers15to25bb.
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers15to25bb]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers15to25bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPShoveOverLimpers && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// MPs the shove over limpers26to50bb.
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers26to50bb]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers26to50bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPShoveOverLimpers && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// MPs the shove over limpers51plusbb.
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers51plusbb]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers51plusbb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MPShoveOverLimpers && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [mp shove over limpers].
        /// </summary>
        /// <value><c>true</c> if [mp shove over limpers]; otherwise, <c>false</c>.</value>
        public bool MPShoveOverLimpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold with no blind added, applied to MP after limpers.
                return IsAnyLimpedPot() && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsMP());
            }
        }

        /// <summary>
        /// EPs the shove over limpers1to8bb.
        /// </summary>
        /// <value><c>true</c> if [ep shove over limpers1to8bb]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers1to8bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPShoveOverLimpers && OpenRaisePreflopInBBs >= 1.0 && OpenRaisePreflopInBBs < 9.0;
            }
        }

        /// <summary>
        /// EPs the shove over limpers9to14bb.
        /// </summary>
        /// <value><c>true</c> if [ep shove over limpers9to14bb]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers9to14bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPShoveOverLimpers && OpenRaisePreflopInBBs >= 9.0 && OpenRaisePreflopInBBs < 15.0;
            }
        }

        /// <summary>
        /// EPs the shove over limpers15to25bb.
        /// </summary>
        /// <value><c>true</c> if [ep shove over limpers15to25bb]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers15to25bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPShoveOverLimpers && OpenRaisePreflopInBBs >= 15.0 && OpenRaisePreflopInBBs < 26.0;
            }
        }

        /// <summary>
        /// EPs the shove over limpers26to50bb.
        /// </summary>
        /// <value><c>true</c> if [ep shove over limpers26to50bb]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers26to50bb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPShoveOverLimpers && OpenRaisePreflopInBBs >= 26.0 && OpenRaisePreflopInBBs < 51.0;
            }
        }

        /// <summary>
        /// EPs the shove over limpers51plusbb.
        /// </summary>
        /// <value><c>true</c> if [ep shove over limpers51plusbb]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers51plusbb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPShoveOverLimpers && OpenRaisePreflopInBBs >= 51.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [EP shove over limpers].
        /// </summary>
        /// <value><c>true</c> if [EP shove over limpers]; otherwise, <c>false</c>.</value>
        public bool EPShoveOverLimpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same shove threshold with no blind added, applied to EP after limpers.
                return IsAnyLimpedPot() && PreflopActions.StartsWith(ConstantStrings.r) && ((OpenRaisePreflopInCents + GameType.Anteincents) >= StartingStackInCents && Position.IsEP());
            }
        }

        /// <summary>
        /// Gets a value indicating whether [open minraise].
        /// </summary>
        /// <value><c>true</c> if [open minraise]; otherwise, <c>false</c>.</value>
        public bool OpenMinraise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tests for exact equality with 2.0 as a double, so a raise recorded as, say, 2.05
                // BB is not counted. This check does not depend on the pot being unopened.
                return DidPFR && OpenRaisePreflopInBBs == 2.0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is open minraiseuo].
        /// </summary>
        /// <value><c>true</c> if [is open minraiseuo]; otherwise, <c>false</c>.</value>
        public bool IsOpenMinraiseUO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Limits the min-raise check to unopened pots. The seat-specific properties below
                // build on this result.
                return IsUnopened && OpenMinraise;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [ep open minraiseuo].
        /// </summary>
        /// <value><c>true</c> if [ep open minraiseuo]; otherwise, <c>false</c>.</value>
        public bool EPOpenMinraiseUO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each seat variant only adds a position check to IsOpenMinraiseUO.
                return IsOpenMinraiseUO && Position.IsEP();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [m p open minraiseuo].
        /// </summary>
        /// <value><c>true</c> if [m p open minraiseuo]; otherwise, <c>false</c>.</value>
        public bool MPOpenMinraiseUO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsOpenMinraiseUO && Position.IsMP();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [co open minraiseuo].
        /// </summary>
        /// <value><c>true</c> if [co open minraiseuo]; otherwise, <c>false</c>.</value>
        public bool COOpenMinraiseUO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsOpenMinraiseUO && Position.IsCO();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [BTN open minraiseuo].
        /// </summary>
        /// <value><c>true</c> if [BTN open minraiseuo]; otherwise, <c>false</c>.</value>
        public bool BTNOpenMinraiseUO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsOpenMinraiseUO && Position.IsBTN();
            }
        }
    }
}
