/*
 * Four join conditions numbered zero to three: level, realm, change job, completed mission.
 */
namespace Games.GlobeDefine
{
    public enum EActivityJoinType
    {
        Type_Level = 0,
        Type_Realm = 1,
        Type_ChangeJob = 2,
        Type_CompleteMission = 3,
    }
}
