// Stand-in for the code protector's runtime class (obfuscated name) that stat classes call on
// start: it protects nothing here and does nothing.
namespace zOU9Y1Lkmhcm86lZMR4
{
    public static class L48wFhLbvSpCY0Ate0M
    {
        public static void qmacPHuzyMMkD()
        {
        }
    }
}
