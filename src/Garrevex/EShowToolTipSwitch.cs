/*
 * Two int switch constants, 1 and 2, rather than an enum.
 */
namespace Garrevex
{
    public static class EShowToolTipSwitch
    {
        public const int StrengthenAllowedItem = 1;
        public const int NewFitting = 2;
    }
}
