/*
 * Specializes DataInstance for Tab_LevelGift rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_LevelGiftProvider : DataInstance<Tab_LevelGift>
    {
        public Tab_LevelGiftProvider()
        {
        }
    }
}
