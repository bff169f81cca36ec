/*
 * Base for per-player stats that fold a stream of DHPlayerHand objects into running counters and
 * expose a Value with its Numerator and Denominator. Subclasses implement ProcessHand and Reset.
 * The stat's Name is read lazily from the DHStat attribute on the concrete class, and it is the
 * only member here marked for protobuf serialization. Create builds instances by reflection, and
 * Clone calls Create with the runtime type, so each subclass override can cast base.Clone() to its
 * own type and then copy its counters.
 */
using System;
using System.Reflection;
using ProtoBuf;
namespace SelvoLio.DH2.Stats
{
    [ProtoContract]
    public abstract partial class DHBaseStat
    {
        /// <summary>
        /// Guards only the lazy name initialization in the Name getter.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Set from the DHStat attribute or copied by Clone; it stays null until Name is first read
        /// or Create runs.
        /// </summary>
        [ProtoMember(1)]
        private string name = null;
        /// <summary>
        /// Defaults returned by the virtual flag properties below; a subclass changes a flag by
        /// overriding its property.
        /// </summary>
        private readonly bool heatMapAvailability = true;
        private readonly bool excludedFromRnDDropdown = false;
        private readonly bool excludedFromHUD = false;
        private readonly string stringFormat = null;

        public abstract StatDataType DataType { get; }
        public abstract object Value { get; }
        public abstract object Numerator { get; }
        public abstract object Denominator { get; }        
        public abstract bool ProcessHand(DHPlayerHand playerHand);
        public abstract void Reset();
        public abstract string ReportColumnResourceKey { get; }        

        /// <summary>
        /// The unlocked check skips the lock once a name is set, and the re-check inside the lock
        /// keeps two first readers from both running InitializeName. Reading Name throws if the
        /// class lacks a usable DHStat attribute.
        /// </summary>
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(this.name))
                {
                    lock (this._lock)
                    {
                        if (string.IsNullOrEmpty(this.name))
                        {
                            this.InitializeName();
                        }
                    }
                }

                return this.name;
            }
        }

        public virtual bool HeatMapAvailability
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.heatMapAvailability;
            }
        }

        public virtual bool ExcludedFromRnDDropdown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.excludedFromRnDDropdown;
            }
        }

        public virtual bool ExcludedFromHUD
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.excludedFromHUD;
            }
        }

        public virtual string StringFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.stringFormat;
            }
        }

        /// <summary>
        /// Reads the attribute from the runtime type, so the concrete subclass must carry it, not
        /// DHBaseStat. A missing attribute or an empty StatName throws NullReferenceException
        /// naming the type, rather than leaving the name blank.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeName()
        {                   
            Type type = this.GetType();
            DHStatAttribute attr = type.GetCustomAttribute<DHStatAttribute>();

            if (attr == null)
            {
                throw new NullReferenceException(String.Format("The attribute DHStat is required for the {0} run and display stats", type));
            }

            if (String.IsNullOrEmpty(attr.StatName))
            {
                throw new NullReferenceException(String.Format("The attribute StatName is required for the {0} run and display stats", type));
            }

            this.name = attr.StatName;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DHBaseStat Create(Type type)
        {
            return Create(type, null);
        }
        
        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor on the type. A type
        /// not derived from DHBaseStat gives null from the as-cast and is rejected with
        /// ArgumentException. An empty name falls back to the attribute lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DHBaseStat Create(Type type, string name)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type", "Type can not be null to create instance of DHBaseStat derived class");
            }

            DHBaseStat stat = Activator.CreateInstance(type) as DHBaseStat;

            if (stat == null)
            {
                throw new ArgumentException("Can not create instance of type, not a DHBaseStat", "type");
            }

            if (String.IsNullOrEmpty(name))
            {
                stat.InitializeName();
            }
            else
            {
                stat.name = name;
            }

            return stat;
        }

        /// <summary>
        /// Carries over only the name, and the new instance starts with its own initial counters,
        /// so overriding subclasses copy theirs afterwards. Passing this.Name skips the attribute
        /// lookup for the copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual DHBaseStat Clone()
        {
            return Create(this.GetType(), this.Name);
        }
    }
}
