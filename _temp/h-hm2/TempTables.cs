// Temporary (h-hm2) until h-core004's 004 hidden string tables land: opaque, no text.
namespace tDcs4aLBWEVucwcxOhN
{
    public static class lypW9YLunjHhLnZY06o
    {
        public static string U8G9dPAPRkg(int id) { return "#" + id; }
    }
}

namespace SelvoLio
{
    public static class StringResources
    {
        public sealed class Table { public string GetString(int id) { return "#" + id; } }
        public static Table Lookup { get; } = new Table();
        public static string Get(int id) { return "#" + id; }
    }
}
