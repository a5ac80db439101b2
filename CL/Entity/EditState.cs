/*
 * Two-value mode flag that tells editable use from read-only use.
 */
namespace CL.Entity
{
    public enum EditState
    {
        Edit,
        ReadOnly
    }
}
