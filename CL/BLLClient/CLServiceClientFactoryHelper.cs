/*
 * Creates a client of the requested type through its parameterless constructor.
 */
namespace CL.BLLClient
{
    public static class CLServiceClientFactoryHelper
    {
        public static T BuildServiceClient<T>() where T : new()
        {
            return new T();
        }
    }
}
