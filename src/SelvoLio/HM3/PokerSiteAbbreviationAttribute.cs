/*
 * Tags PokerSiteType enum fields with an abbreviation and reads it back through reflection on the
 * matching field.
 */
using System;

namespace SelvoLio.HM3
{
    public class PokerSiteAbbreviationAttribute : Attribute
    {
        private readonly string abbrev;

        public PokerSiteAbbreviationAttribute(string abbrev)
        {
            this.abbrev = abbrev;
        }

        public static string GetAbbreviation(PokerSiteType site)
        {
            var attributes = (PokerSiteAbbreviationAttribute[])
                           site.GetType()
                               .GetField(site.ToString())
                               .GetCustomAttributes(typeof(PokerSiteAbbreviationAttribute), false);

            // The first attribute's ToString returns the stored abbreviation; a field without the
            // attribute falls back to its enum name.
            return attributes.Length == 0 ? site.ToString() : attributes[0].ToString();
        }

        public override string ToString()
        {
            return this.abbrev;
        }
    }
}
