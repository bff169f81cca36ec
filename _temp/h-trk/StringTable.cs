// Temporary copy until h-core004's hidden string table lands.
namespace SelvoLio
{
    public static class StringTable { public static string Get(int id) { return null; } }
}
namespace tDcs4aLBWEVucwcxOhN
{
    public static class lypW9YLunjHhLnZY06o { public static string U8G9dPAPRkg(int id) { return null; } }
}
namespace SelvoLio
{
    public static class StringDecryptor { public static string Decrypt(int id) { return null; } }
}
