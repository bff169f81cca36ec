/*
 * Holds one piece of advice as a translation key plus optional string arguments, stored with
 * protobuf under field numbers 1 to 3. GetText looks up the key through ConfigStore, passing
 * ShowIfNotFound along, and then fills any placeholders from Arguments in order.
 */
using System.Collections.Generic;
using System.Linq;
using Localization;
using ProtoBuf;

namespace LeakBuster.Models
{
    [ProtoContract]
    public partial class Advice
    {
        #region Properties

        [ProtoMember(1)]
        public string Number { get; set; }
        [ProtoMember(2)]
        public List<string> Arguments { get; set; }
        [ProtoMember(3)]
        public bool ShowIfNotFound { get; set; }

        #endregion

        #region Constructors

        public Advice()
        {
            Arguments = new List<string>();
        }

        public Advice(string number) : this()
        {
            Number = number;
        }

        public Advice(string number, bool showIfNotFound) : this(number)
        {
            ShowIfNotFound = showIfNotFound;
        }

        /// <summary>
        /// A call with only a number, such as Advice("7"), binds to the single-string constructor
        /// rather than to this one, so Arguments stays empty.
        /// </summary>
        public Advice(string number, params string[] args) : this(number)
        {
            Arguments.AddRange(args);
        }

        #endregion

        public string GetText()
        {
            if (string.IsNullOrEmpty(Number))
            {
                return string.Empty;
            }

            var message = ConfigStore.LookupTranslation(Number, ShowIfNotFound);

            // With no arguments the text is returned without formatting, so literal braces in it
            // cannot cause a format error.
            if (Arguments.Count == 0)
            {
                return message;
            }

            {
                var text = message;
                var args = Arguments.ToArray();
                // Arguments fill {0}, {1} and so on in list order, so ["3"] turns "Raise {0}" into
                // "Raise 3"; a placeholder index with no matching argument makes string.Format
                // throw.
                var formattedString = string.Format(text, args);
                return formattedString;
            }
        }
    }
}
