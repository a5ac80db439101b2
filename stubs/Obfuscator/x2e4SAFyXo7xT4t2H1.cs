// Stand-in for the obfuscator's string pool (PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1), outside code
// that cannot be had. The strings it hides stay hidden: nothing is decoded, every id gives "".
namespace PRyNfW6mjuaTGj2S0j
{
    public static class x2e4SAFyXo7xT4t2H1
    {
        public static object x18ZyIKtY(int id)
        {
            return string.Empty;
        }
    }
}
