using System;
using LeakBuster.Common.Resources;

namespace LeakBuster.Common.Exceptions
{
    /// <summary>
    /// An error of the program that carries the text to show to the user.
    /// </summary>
    public class LBInternalException : Exception
    {
        public LBInternalException(ILocalizableString localizableString)
            : base(localizableString.ToString())
        {
            LocalizableString = localizableString;
        }

        public LBInternalException(ILocalizableString localizableString, Exception innerException)
            : base(localizableString.ToString(), innerException)
        {
            LocalizableString = localizableString;
        }

        public ILocalizableString LocalizableString { get; private set; }
    }
}
