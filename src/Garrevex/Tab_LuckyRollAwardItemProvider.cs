/*
 * Specializes the generic DataInstance for Tab_LuckyRollAwardItem rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_LuckyRollAwardItemProvider : DataInstance<Tab_LuckyRollAwardItem>
    {
    }
}
