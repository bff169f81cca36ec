using LeakBuster.Entities;

namespace SiteParsing
{
    /// <summary>Base of the parsers of this site's own files: the site's hand parser plus what the importer asks of a site.</summary>
    internal abstract class SiteParserBase : IgnitionParsers.IgnitionHandHistoryParser
    {
        public virtual bool SupportsCashGameImport() { return true; }

        public virtual bool SupportsHandHistoryFiles() { return true; }
    }
}
