using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 状态变化: a control-limit state (LimitId, an ELimitState) of the main player began (Action
/// false, 0) or ended (Action true, 1). PlayerStateData keeps its end time, which the skill bar's
/// lockout timer reads on Event_UpdateJinYongData / Event_StopJinYongData; the main player's stun,
/// frozen and confinement flags, which block moving and skills, follow; the state's animation plays.
/// </summary>
public class GC_OnDebuffHandler
{
    public static void Execute(object msg)
    {
        GC_OnDebuff vMsg = msg as GC_OnDebuff;
        if (vMsg == null || !vMsg.LimitIdSpecified)
        {
            return;
        }
        if (vMsg.LimitId < 0 || vMsg.LimitId >= (int)ELimitState.Invalid)
        {
            return;
        }
        ELimitState eState = (ELimitState)vMsg.LimitId;
        bool bOn = !vMsg.Action && (!vMsg.LimitStateSpecified || vMsg.LimitState);
        PlayerStateData stateData = GameManager.gameManager.PlayerDataPool.StateData;
        if (bOn)
        {
            stateData.SetLimitEndTime(eState, ServerTimeHelper.CurServerTime + vMsg.LimitStateDuration);
        }
        else
        {
            stateData.SetLimitEndTime(eState, -1);
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            switch (eState)
            {
                case ELimitState.Stun:
                    mainPlayer.m_IsStun = bOn;
                    break;
                case ELimitState.Frozen:
                    mainPlayer.m_IsFrozen = bOn;
                    break;
                case ELimitState.Confinement:
                    mainPlayer.IsImprisoned = bOn;
                    break;
            }
            if (bOn)
            {
                mainPlayer.StopMove();
            }
            if (vMsg.AnimaStateSpecified)
            {
                int nAnimId = vMsg.AnimaIdSpecified ? vMsg.AnimaId : -1;
                mainPlayer.SetObjAnimState((GameDefine_Globe.OBJ_ANIMSTATE)vMsg.AnimaState, nAnimId, true);
            }
        }

        if (bOn)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateJinYongData);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_StopJinYongData);
        }
    }
}
