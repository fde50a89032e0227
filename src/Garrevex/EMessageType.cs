/*
 * Messages 0 to 6, with the three E_Realm members after the MT_ ones at 4 to 6.
 */
namespace Garrevex
{
    public enum EMessageType
    {
        MT_Finish = 0,
        MT_FindRight = 1,
        MT_Enter = 2,
        MT_Reward = 3,
        E_RealmNoFinish = 4,
        E_RealmSectionNeedFinish = 5,
        E_RealmItemNoEnough = 6,
    }
}
