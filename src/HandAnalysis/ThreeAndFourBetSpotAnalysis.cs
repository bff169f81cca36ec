/*
 * Holds the values gathered for one three-bet and four-bet spot: the spot itself, the preflop pot,
 * the three-bet and four-bet amounts, stack depth, hand groups by key, and two hand lists. It does
 * no calculation of its own. Other code fills it and reads it back through paired get and set
 * methods, and through the Hands property for the main list. The constructor creates all three
 * collections empty, so readers get empty collections rather than null until a setter replaces
 * them.
 */
using System.Collections.Generic;
using HandAnalysis;
using TableTypeLookup;
using StakeProviders;
using HandSession;
using LeakBuster.Models;
using SelvoLio;
using Contracts;
using System.Runtime.CompilerServices;

namespace HandAnalysis
{
    internal class ThreeAndFourBetSpotAnalysis
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThreeAndFourBetStepSpot GetSpot() { return this.spot; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSpot(ThreeAndFourBetStepSpot value) { this.spot = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetPreflopPot() { return this.preflopPot; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPreflopPot(double value) { this.preflopPot = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetThreeBetAmount() { return this.threeBetAmount; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetThreeBetAmount(double value) { this.threeBetAmount = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetFourBetAmount() { return this.fourBetAmount; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFourBetAmount(double value) { this.fourBetAmount = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetStackDepth() { return this.stackDepth; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStackDepth(double value) { this.stackDepth = value; }

        /// <summary>
        /// Returns the live dictionary, so entries a caller adds are seen by every later reader of
        /// this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, HandGroup> GetStatsByKey() { return this.statsByKey; }

        /// <summary>
        /// Stores the given reference as it is; passing null makes GetStatsByKey return null
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStatsByKey(Dictionary<string, HandGroup> value) { this.statsByKey = value; }

        public List<ILeakBusterHand> Hands { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.hands; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.hands = value; } }

        /// <summary>
        /// Kept apart from Hands, and nothing in this class copies hands between the two lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ILeakBusterHand> GetBackupHands() { return this.backupHands; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBackupHands(List<ILeakBusterHand> value) { this.backupHands = value; }

        /// <summary>
        /// Only the collections are set here; the double fields start at 0, and spot keeps its
        /// type's default until SetSpot is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThreeAndFourBetSpotAnalysis()
        {
            this.statsByKey = new Dictionary<string, HandGroup>();
            this.hands = new List<ILeakBusterHand>();
            this.backupHands = new List<ILeakBusterHand>();
        }

        private ThreeAndFourBetStepSpot spot;

        private double preflopPot;

        private double threeBetAmount;

        private double fourBetAmount;

        private double stackDepth;

        /// <summary>
        /// Uses the Dictionary default comparer for strings, which is ordinal, so keys that differ
        /// only in case are separate entries.
        /// </summary>
        private Dictionary<string, HandGroup> statsByKey;

        private List<ILeakBusterHand> hands;

        private List<ILeakBusterHand> backupHands;
    }
}
