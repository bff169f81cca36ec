/*
 * An XmlDocument whose LoadXml skips reparsing when the given string exactly equals the document's
 * current serialized markup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;

namespace App.XmlCaching
{
    internal class SkipRedundantXmlDocument : XmlDocument
    {
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadXml(string xml)
        {
            // An empty document always loads; otherwise the string is compared ordinally with the
            // re-serialized InnerXml, so differently formatted equivalent markup still reparses.
            if (string.IsNullOrEmpty(this.InnerXml) || !string.Equals(xml, base.InnerXml))
            {
                base.LoadXml(xml);
            }
        }
    }
}
