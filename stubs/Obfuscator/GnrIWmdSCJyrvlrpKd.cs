// Stand-in for the obfuscator's runtime start-up (LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd), outside
// code that cannot be had; there is nothing here for it to set up.
namespace LOES243EbYKmKmg9PG
{
    public static class GnrIWmdSCJyrvlrpKd
    {
        public static void hTql1TWzAhh9S()
        {
        }
    }
}
