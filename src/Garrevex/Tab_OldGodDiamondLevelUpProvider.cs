/*
 * Closes DataInstance over Tab_OldGodDiamondLevelUp rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_OldGodDiamondLevelUpProvider : DataInstance<Tab_OldGodDiamondLevelUp>
    {
    }
}
