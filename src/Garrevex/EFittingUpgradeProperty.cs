/*
 * Only MaxProperty, 3, is named; no member is 0.
 */
namespace Garrevex
{
    public enum EFittingUpgradeProperty
    {
        MaxProperty = 3,
    }
}
