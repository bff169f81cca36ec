/*
 * Holds user settings stored through data-contract serialization under the contract name
 * "Settings", with each property mapped to a fixed member name. LoadDefaultSettings supplies every
 * default, both on construction and before deserialization.
 */
#region

using System.Runtime.Serialization;
using SelvoLio;

#endregion

namespace LeakBuster.Models
{
    [DataContract(Name = "Settings")]
    public class SettingsModel
    {
        /// <summary>
        /// LoadDefaultSettings runs last and sets these same two flags again.
        /// </summary>
        public SettingsModel()
        {
            HudEnabled = true;
            HideOpponentCards = true;

            LoadDefaultSettings();
        }

        [DataMember(Name = "RepositoryType")]
        public SelvoLioType RepositoryType { get; set; }

        [DataMember(Name = "MediaPlayerVolume")]
        public double MediaPlayerVolume { get; set; }

        [DataMember(Name = "MediaPlayerMuted")]
        public bool MediaPlayerMuted { get; set; }

        [DataMember(Name = "HudEnabled")]
        public bool HudEnabled { get; set; }

        [DataMember(Name = "HideHeroCards")]
        public bool HideHeroCards { get; set; }

        [DataMember(Name = "HideOpponentCards")]
        public bool HideOpponentCards { get; set; }

        [DataMember(Name = "AutomaticUpdatingEnabled")]
        public bool AutomaticUpdatingEnabled { get; set; }

        public SettingsModel Clone()
        {
            // Shallow copy; assigning properties on the copy leaves this instance unchanged.
            return (SettingsModel)MemberwiseClone();
        }

        /// <summary>
        /// The data-contract serializer skips the constructor, so defaults are set here before
        /// stored members are read. A member missing from the stored data then keeps its default
        /// rather than the type's zero value.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext sc)
        {
            LoadDefaultSettings();
        }

        private void LoadDefaultSettings()
        {
            RepositoryType = default(SelvoLioType);
            MediaPlayerVolume = 0.8;
            MediaPlayerMuted = false;
            HudEnabled = true;
            HideOpponentCards = true;
            HideHeroCards = false;
            AutomaticUpdatingEnabled = true;
        }
    }
}
