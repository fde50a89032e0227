/*
 * Item is 0, so it is also the default unlock type.
 */
namespace Garrevex
{
    public enum eFittingUnlockType
    {
        Item = 0,
    }
}
