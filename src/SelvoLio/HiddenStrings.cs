// The 004 hidden string tables. The program's strings stay hidden: each table below is opaque, holds no
// text and no decoder, and answers an id with a token naming that id, so callers run but show no text.
namespace SelvoLio
{
    public static class StringTable
    {
        public static string Get(int id) { return "#" + id; }
    }

    public static class StringResources
    {
        public static string Get(int id) { return "#" + id; }

        public static class Lookup
        {
            public static string GetString(int id) { return "#" + id; }
        }
    }

    public static class ProtectedStrings
    {
        public static string Get(int id) { return "#" + id; }
    }

    public static class EncodedStrings
    {
        public static string Get(int id) { return "#" + id; }

        public static class Table
        {
            public static string Get(int id) { return "#" + id; }
        }
    }

    public static class EncryptedStrings
    {
        public static string Get(int id) { return "#" + id; }
    }

    public static class LanguageMap
    {
        public static string translateString(int id) { return "#" + id; }
    }

    public static class StringDecryptor
    {
        public static string Get(int id) { return "#" + id; }

        public static string Decrypt(int id) { return "#" + id; }
    }

    public static class StaticTools
    {
        public static string Get(int id) { return "#" + id; }
    }

    public static partial class Localization
    {
        public static string GetUIString(int id) { return "#" + id; }
    }
}

namespace Crypto
{
    public static class Crypto
    {
        public static string U8G9dPAPRkg(int id) { return "#" + id; }
    }
}

namespace tDcs4aLBWEVucwcxOhN
{
    public static class lypW9YLunjHhLnZY06o
    {
        public static string U8G9dPAPRkg(int id) { return "#" + id; }
    }
}

namespace LeakBusterCommon
{
    public static class StatStrings
    {
        public static string x003 { get { return "#x003"; } }
        public static string x005 { get { return "#x005"; } }
        public static string x016 { get { return "#x016"; } }
        public static string x202 { get { return "#x202"; } }
    }
}

namespace kdslkm4qqXXaYO1kOw
{
    public static class T71jr5HdrGYxFf1Cr0
    {
        public static string fKNoVOru4U(int id) { return "#" + id; }
    }
}
