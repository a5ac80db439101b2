/*
 * Empties a command batch and shrinks its capacity, so the item storage can be reclaimed.
 */
namespace CL.DBUtility
{
    public static class GarbageCollector
    {
        public static void CollectObjects(DBCommandItemCollection cmds)
        {
            cmds.Clear();
            cmds.TrimExcess();
        }
    }
}
