/// <summary>
/// Windows that ask the server for the level-2 password step (CG_Level2PwdShow.type); the server
/// sends the type back and GC_Level2PwdShowHandeler reads it as ELevel2PwdUnLockType.
/// </summary>
public enum Level2PswWindowType
{
    VIPInvest = (int)Games.GlobeDefine.ELevel2PwdUnLockType.UI_VipInvest,
}
