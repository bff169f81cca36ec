/*
 * Attribute that names a stat class; DHBaseStat reads StatName from it by reflection when it
 * resolves Name.
 */
using System;
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class DHStatAttribute : Attribute
    {
        /// <summary>
        /// Must be non-empty, or name resolution in DHBaseStat throws.
        /// </summary>
        public string StatName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHStatAttribute(string statName)
        {
            this.StatName = statName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHStatAttribute(Stat stat)
        {
            this.StatName = stat.ToString();
        }
    }
}
