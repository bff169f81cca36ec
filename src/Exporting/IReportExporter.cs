/*
 * Contract for exporting a report into an in-memory stream.
 */
using System.IO;

namespace Exporting
{
    internal interface IReportExporter
    {
        MemoryStream ExportToStream();
    }
}
