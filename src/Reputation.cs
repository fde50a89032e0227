using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// How the main player stands to another character: itself (caster), friend, neutral or hostile.
/// Scene, PK mode and the main player's force default to the current ones when passed as -1.
/// </summary>
public static class Reputation
{
    public static CharacterDefine.REPUTATION_TYPE GetObjReputionType(Obj_Character obj, int nSceneId = -1, int nPkModelId = -1, int nMenForce = -1)
    {
        if (obj == null)
        {
            return CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER || (mainPlayer != null && obj == mainPlayer))
        {
            return CharacterDefine.REPUTATION_TYPE.REPUTATION_CASTER;
        }
        if (nPkModelId == -1)
        {
            nPkModelId = GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId;
        }
        if (nMenForce == -1 && mainPlayer != null)
        {
            nMenForce = mainPlayer.BaseAttr.m_nForce;
        }
        bool bSameForce = obj.BaseAttr.m_nForce == nMenForce;

        if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
        {
            if (mainPlayer != null && mainPlayer.IsInTeam() && mainPlayer.TeamManager.GetMemberByGuid(obj.GUID) != null)
            {
                return CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
            }
            switch (nPkModelId)
            {
                case (int)PkModel.EPK_All:
                    return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                case (int)PkModel.EPK_Force:
                case (int)PkModel.EPK_Camp:
                    return bSameForce ? CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND : CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                default:
                    return CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL;
            }
        }

        // NPCs, monsters and the rest: the main player's own force is friendly, any other force hostile.
        return bSameForce ? CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND : CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
    }

    public static bool IsEnemy(Obj_Character obj)
    {
        return GetObjReputionType(obj) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
    }

    public static bool IsNeutral(Obj_Character obj)
    {
        return GetObjReputionType(obj) == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL;
    }

    public static bool IsFriend(Obj_Character obj)
    {
        return GetObjReputionType(obj) == CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
    }

    /// <summary>
    /// In camp PK mode (the QingXuan battlefield) a player of the main player's own force is a friend.
    /// </summary>
    public static bool IsFriendInQingXuan(Obj_Character obj)
    {
        if (obj == null || GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId != (int)PkModel.EPK_Camp)
        {
            return false;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        return mainPlayer != null && obj.BaseAttr.m_nForce == mainPlayer.BaseAttr.m_nForce;
    }
}
