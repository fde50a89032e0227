/*
 * One bonus type, QBT_Item, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EQuestBonusType
    {
        QBT_Item = 0,
    }
}
