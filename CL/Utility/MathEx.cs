/*
 * ParseInt passes to TypeConvert.ToInt, so an unconvertible value gives 0 instead of throwing.
 */
namespace CL.Utility
{
    public static class MathEx
    {
        public static int ParseInt(object value)
        {
            return TypeConvert.ToInt(value);
        }
    }
}
