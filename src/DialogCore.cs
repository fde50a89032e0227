/*
 * Decides what happens when the player interacts with an NPC and opens the matching dialog UI.
 * ShowNpcDialog screens the NPC: certain NPC IDs in scene 1650 depending on the player's
 * BattleCamp, static NPCs, distance and a missing dialog. If other UI is busy it hands the NPC to
 * the mission robot's cache. Otherwise it either plays a mission story first or goes straight to
 * SetNpcDialog, which picks a mission and waits for the NPC model before showing or refreshing the
 * dialog window. CurMissionUnit is shared state: the story checks and SetNpcDialog fill it when
 * empty, and the UI callbacks that consume it set it back to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class DialogCore : Singleton<DialogCore>
{
    public bool IsShow = true;
    private Obj_NPC m_objNpc;
    private MissionUnit m_curMissionUnit;
    private bool bContiueChat = false;
    private bool IsContiueChat;

    /// <summary>
    /// Setting this lets ShowNpcDialog go ahead even when CheckIsMainUIOpen reports that other UI
    /// is busy.
    /// </summary>
    public bool BContiueChat { get => bContiueChat; set => bContiueChat = value; }
    /// <summary>
    /// Null means no mission has been chosen yet; several methods look one up only when this is
    /// null, so a value left here is used instead of a fresh lookup.
    /// </summary>
    public MissionUnit CurMissionUnit { get => m_curMissionUnit; set => m_curMissionUnit = value; }
    public void ShowNpcDialog(Obj_NPC objNpc)
    {
        if (objNpc == null)
            return;
        // Without a base-attribute row the NPC is ignored entirely.
        Tab_RoleBaseAttr npcBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objNpc.BaseAttr.RoleBaseID);
        if (npcBase == null)
            return;

        //凌烟阁不让点对方的旗帜
        if (GameManager.gameManager.RunningScene == 1650)
        {
            // Camp 1 blocks NPC 526003 and camp 2 blocks 526002; any other camp value skips this
            // filter.
            int nlingyanBelong = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;

            if (nlingyanBelong == 1)
            {
                // 跨服清玄 我方阵营 1
                if (objNpc.BaseAttr.RoleBaseID == 526003)
                {
                    return;
                }
            }
            else if (nlingyanBelong == 2)
            {
                // 跨服清玄 敌方阵营 2
                if (objNpc.BaseAttr.RoleBaseID == 526002)
                {
                    return;
                }
            }
        }


        // Static NPCs and NPCs beyond the dialog distance never open a dialog, and a DialogID of
        // -1 ends the method without doing anything.
        if (npcBase.IsStatic)
            return;
        if (!IsInDialogArea(objNpc))
            return;
        if (npcBase.DialogID != -1)
        {
            // While UI is loading, the mission window is up or input is filtered, the NPC is
            // queued in the mission robot's cache instead of opening now; BContiueChat bypasses
            // this.
            if (!CheckIsMainUIOpen() && !BContiueChat)
            {
                GameManager.gameManager.MissionRobot.AddNpcDialogCache(objNpc);
                return;
            }
            UIManager.CloseAllTipUI();
            objNpc.FaceToAngle(new UnityEngine.Vector3(0, 180, 0));
            // Order matters: the accept check runs first and may store a mission in
            // CurMissionUnit. The submit check then receives that stored mission, because the
            // property is read again, so a Wait mission found here makes the submit check return
            // false.
            if (IsNeedShowStoryDialogAcceptMission(objNpc, CurMissionUnit))
            {
                Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_curMissionUnit.MissionId);
                // SetNpcDialog is passed as the story's delegate with the NPC as its parameter, so
                // the normal dialog can follow the story.
                SetStoryDialog(objNpc, missionBase.PreMissionStoryID, SetNpcDialog, objNpc);
                return;
            }
            else if (IsNeedShowStoryDialogSumbitMission(objNpc, CurMissionUnit))
            {
                Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_curMissionUnit.MissionId);
                SetStoryDialog(objNpc, missionBase.BeforeMissionStoryID, SetNpcDialog, objNpc);
                return;
            }
            SetNpcDialog(objNpc);
            return;
        }
    }
    /// <summary>
    /// 检测任务等相关UI是否关闭
    /// </summary>
    /// <returns></returns>
    private bool CheckIsMainUIOpen()
    {
        // Reports busy (false) while any UI waits to load, while the UIID_MAIN3 window is active,
        // or while input is filtered; true only when all three are clear.
        if (UIManager.Instance().DicWaitLoad.Count > 0)
            return false;
        UnityEngine.GameObject taskUI = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_MAIN3);
        if (taskUI && taskUI.activeInHierarchy)
            return false;
        if (UIManager.IsFilterInput())
            return false;
        return true;
    }
    /// <summary>
    /// 判断是否是需要显示交付任务剧情对话的类型
    /// </summary>
    /// <param name="objNpc"></param>
    /// <param name="curMission"></param>
    /// <returns></returns>
    private bool IsNeedShowStoryDialogSumbitMission(Obj_NPC objNpc, MissionUnit curMission)
    {
        // With no mission passed in, looks up a completed mission with a story for this NPC and
        // stores the result, null included, in CurMissionUnit.
        if (curMission == null)
        {
            curMission = GameManager.gameManager.MissionManager.GetMissionCompletedAndHasStoryDialog(objNpc);
            CurMissionUnit = curMission;
        }
        if (curMission == null)
            return false;

        // Needs a Completed mission whose BeforeMissionStoryID is not -1.
        if (CurMissionUnit.State != EMission_State.Mission_Completed)
            return false;
        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(CurMissionUnit.MissionId);
        if (missionBase == null)
            return false;
        if (missionBase.BeforeMissionStoryID == -1)
            return false;
        return true;
    }
    /// <summary>
    /// 判断是否是需要显示接苏任务剧情对话的类型
    /// </summary>
    /// <param name="objNpc"></param>
    /// <param name="curMission"></param>
    /// <returns></returns>
    public bool IsNeedShowStoryDialogAcceptMission(Obj_NPC objNpc, MissionUnit vMissionUnit)
    {
        // With no mission passed in, looks up an acceptable mission with a story and stores the
        // result, null included, in CurMissionUnit.
        if (vMissionUnit == null)
        {
            vMissionUnit = GameManager.gameManager.MissionManager.GetMissionCanAcceptAndHasStoryDialog(objNpc);
            CurMissionUnit = vMissionUnit;
        }
        if (vMissionUnit == null)
            return false;

        // Only Wait or Failed missions qualify, and their PreMissionStoryID must not be -1; the
        // state is read from CurMissionUnit.
        if (CurMissionUnit.State != EMission_State.Mission_Wait && CurMissionUnit.State != EMission_State.Mission_Failed)
            return false;
        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
        if (missionBase == null)
            return false;
        if (missionBase.PreMissionStoryID == -1)
            return false;
        return true;
    }
    /// <summary>
    /// Holds SetStoryDialog's param1 until a story callback forwards it with Event_OpenMissionStory
    /// and clears it; a newer SetStoryDialog call before then overwrites it.
    /// </summary>
    object vTmpObj;
    public void SetStoryDialog(Obj_NPC objNpc, int nStoryId
        , System.Action<object> del = null, object param1 = null, bool showDialogue = true)
    {
        vTmpObj = param1;
        // If the common talk UI does not exist yet, it is opened and the event fires from its load
        // callback; if it exists, the event fires at once. With showDialogue false nothing is
        // shown, though param1 is still stored.
        if (!UIManager.GetUIByUIInfo((int)EUI_ID.UIID_COMMON_TALK) && showDialogue)
        {
            // 血脉觉醒过关剧情不需要等领取奖励剧情顺序播放（不要播放两次）
            if (Singleton<ObjManager>.GetInstance().MainPlayer.IsBloodAwake)
            {
                var storydata = DataInstance<Tab_ClientStoryTable>.Instance.GetDataById(nStoryId);
                if (storydata == null)
                    return;
                // For a blood-awake player, a story with SpeakerID -1 is delayed through
                // WaitEndBloodAwake; a missing story row aborts without showing anything.
                if (storydata.SpeakerID == -1)
                {
                    StartCoroutineManager.inst.StartCoroutine(WaitEndBloodAwake(objNpc, nStoryId, del, showDialogue));
                    return;
                }
                UIManager.ShowUI((int)EUI_ID.UIID_COMMON_TALK, OpenUIOnCall_StroryDialogue, objNpc, nStoryId, del);
            }
            else
            {
                UIManager.ShowUI((int)EUI_ID.UIID_COMMON_TALK, OpenUIOnCall_StroryDialogue, objNpc, nStoryId, del);
            }
        }
        else if (showDialogue)
        {
            OpenUIOnCall_StroryDialogue2(objNpc, nStoryId, del);
        }
    }
    /// <summary>
    /// Sends the end-of-blood-awakening request, waits one second of scaled game time, then opens
    /// the talk UI the same way as the direct path.
    /// </summary>
    System.Collections.IEnumerator WaitEndBloodAwake(Obj_NPC objNpc, int nStoryId, System.Action<object> del = null, bool showDialogue = true)
    {
        CG_EndBloodAwaken_Ask bloodAsk = new CG_EndBloodAwaken_Ask();
        NetworkSystem.Instance.SendMessage(bloodAsk);

        // 动画资源室外为1，室内为0.5
        // 血脉觉醒动画播放4格定帧开始时间为0.8/0.9+60%*0.9，结束时间为2.4/0.9+60%*0.9
        yield return new UnityEngine.WaitForSeconds(1f);

        UIManager.ShowUI((int)EUI_ID.UIID_COMMON_TALK, OpenUIOnCall_StroryDialogue, objNpc, nStoryId, del);
    }

    /// <summary>
    /// The param order matches the ShowUI call: NPC, story ID, delegate.
    /// </summary>
    private void OpenUIOnCall_StroryDialogue(bool bSync, object[] param)
    {
        Obj_NPC objNpc = param[0] as Obj_NPC;
        int nStoryId = Convert.ToInt32(param[1]);
        System.Action<object> del = param[2] as System.Action<object>;
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMissionStory, objNpc, nStoryId, del, vTmpObj);
        vTmpObj = null;
    }

    void OpenUIOnCall_StroryDialogue2(Obj_NPC mobjNpc, int nStoryId, System.Action<object> mdel = null)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMissionStory, mobjNpc, nStoryId, mdel, vTmpObj);
        vTmpObj = null;
    }

    IEnumerator AutoCamera()
    {
        yield return new WaitForSeconds(0.2f);
    }
    /// <summary>
    /// Takes object so it can serve as the story completion delegate.
    /// </summary>
    public void SetNpcDialog(object objNpc)
    {
        Obj_NPC npcObj = objNpc as Obj_NPC;

        if (CurMissionUnit == null)
        {
            // Picks the first mission that is not a last-round mission and is Completed or Wait;
            // e.g. states [Accepted, Wait, Completed] select the Wait one. The list comes from a
            // pool and is returned right after, so it must not be kept.
            List<MissionUnit> vlist = GameManager.gameManager.MissionManager.GetNpcMissionList(objNpc as Obj_NPC);

            for (int i = 0; i < vlist.Count; i++)
            {
                MissionUnit vMissionUnit = vlist[i];

                if (GameManager.gameManager.MissionManager.IsLastRoundMission(vMissionUnit.MissionId))
                    continue;

                if (vMissionUnit.State == EMission_State.Mission_Completed)
                {
                    CurMissionUnit = vMissionUnit;
                    break;
                }

                if (vMissionUnit.State == EMission_State.Mission_Wait)
                {
                    CurMissionUnit = vMissionUnit;
                    break;
                }
            }
            MyListPool<MissionUnit>.Recycle(vlist);
        }
        // Role 1008037 opens the equipment forge UI instead, while role 710000 and robot NPCs open
        // nothing; all three clear the chosen mission.
        if (npcObj.RoleBaseId == 1008037)
        {
            UIManager.ShowUI(UIInfo.EquipForgeCtrl);
            CurMissionUnit = null;
            return;
        }
        if (npcObj.RoleBaseId == 710000)
        {
            CurMissionUnit = null;
            return;
        }
        if (npcObj.RobotId > 0)
        {
            CurMissionUnit = null;
            return;
        }
        StartCoroutineManager.inst.StartCoroutine(DelayCreateModelOver(npcObj));
    }

    /// <summary>
    /// Polls every frame until the NPC model exists, so the dialog never opens on an NPC without a
    /// model.
    /// </summary>
    IEnumerator DelayCreateModelOver(Obj_NPC objNpc)
    {
        while (objNpc.ModelNode == null)
        {
            yield return new WaitForEndOfFrame();
        }
        // If the dialog window is not loaded yet, it is opened with a callback that fires the
        // event after loading, and a sound plays; if it is already open, the event fires directly.
        // A mission not in Accepted state gets the mission dialog, anything else the plain NPC
        // data.
        if (UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG) == null)
        {
            if (CurMissionUnit != null && CurMissionUnit.State != EMission_State.Mission_Accepted && !IsActivityMission(CurMissionUnit))
            {
                UIManager.ShowUI((int)EUI_ID.UIID_DIALOG, OpenUIOnCall_OpenMissionDialog, objNpc);
            }
            else
            {
                UIManager.ShowUI((int)EUI_ID.UIID_DIALOG, OpenUIOnCall_SetNpcData, objNpc);
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(22008);
        }
        else
        {
            if (CurMissionUnit != null && CurMissionUnit.State != EMission_State.Mission_Accepted)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenMissionDialog, objNpc, CurMissionUnit);
                CurMissionUnit = null;
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetNpcData, objNpc);
            }
        }
    }

    private void OpenUIOnCall_SetNpcData(bool bSync, object[] param)
    {
        Obj_NPC npc = param[0] as Obj_NPC;
        CEventManager.Instance.FireEvent(EEventType.Event_SetNpcData, npc);
    }
    private void OpenUIOnCall_OpenMissionDialog(bool bSync, object[] param)
    {
        Obj_NPC npc = param[0] as Obj_NPC;
        // This callback consumes CurMissionUnit and clears it.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMissionDialog, npc, CurMissionUnit);
        CurMissionUnit = null;
    }
    /// <summary>
    /// Does nothing unless IsItemMission matches. An item ID of -1 means the items are chosen by
    /// class and subclass; otherwise they are chosen by the specific item.
    /// </summary>
    public void ShowItemSumbitDialog(MissionUnit vMissionUnit)
    {
        int nClass, nSubClass, nItemId;
        if (IsItemMission(vMissionUnit, out nClass, out nSubClass, out nItemId))
        {
            if (nItemId == -1)
            {
                UIManager.ShowUI((int)EUI_ID.UIID_ITEM_SUBMIT, OpenUIOnCall_ItemMissionByClass, nClass, nSubClass, vMissionUnit);
            }
            else
            {
                UIManager.ShowUI((int)EUI_ID.UIID_ITEM_SUBMIT, OpenUIOnCall_ItemMissionById, nItemId, vMissionUnit);
            }
        }
    }
    private void OpenUIOnCall_ItemMissionByClass(bool bSync, object[] param)
    {
        // Unboxing casts need boxed ints in the same order the values were given to ShowUI.
        int nClass = (int)param[0];
        int nSubClass = (int)param[1];
        MissionUnit vMissionUnit = param[2] as MissionUnit;
        CEventManager.Instance.FireEvent(EEventType.Event_InitItemMissionByClass, vMissionUnit, nClass, nSubClass);
        CurMissionUnit = null;
    }

    private void OpenUIOnCall_ItemMissionById(bool bSync, object[] param)
    {
        int nItemId = (int)param[0];
        MissionUnit vMissionUnit = param[1] as MissionUnit;

        CEventManager.Instance.FireEvent(EEventType.Event_InitItemMissionById, vMissionUnit, nItemId);
        CurMissionUnit = null;
    }
    private bool IsActivityMission(MissionUnit missionUnit)
    {
        return false;
    }
    #region 功能函数
    /// <summary>
    /// 判断是否在对话区域内
    /// </summary>
    /// <returns></returns>
    public bool IsInDialogArea(UnityEngine.Vector3 vPos)
    {
        if (Singleton<ObjManager>.GetInstance().MainPlayer == null)
            return false;
        // Allows at most 3 world units; e.g. with the player at the origin, an NPC at (2,0,2) is
        // about 2.83 away and in range, while one at (3,0,1) is about 3.16 away and out. No main
        // player means out of range.
        return UnityEngine.Vector3.Distance(Singleton<ObjManager>.GetInstance().MainPlayer.Position, vPos) <= 3;
    }

    public bool IsInDialogArea(Obj_NPC objNpc)
    {
        return IsInDialogArea(objNpc.Position);
    }

    private bool IsItemMission(MissionUnit unit, out int nClass, out int nSubClass, out int nItemId)
    {
        // Every out value starts at -1, so callers can tell which ones a branch set.
        nClass = -1;
        nSubClass = -1;
        nItemId = -1;
        if (unit.State == EMission_State.Mission_Completed)
        {
            Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(unit.MissionId);
            if (missionBase != null)
            {
                if (missionBase.LogicType == (int)EMissionType.MissionType_Item)
                {
                    Tab_MissionLootItem missionItem = DataInstance<Tab_MissionLootItem>.Instance.GetDataById(missionBase.LogicID);
                    // Item missions count only when their loot row searches by class.
                    if (missionItem != null && missionItem.IsSearchClass)
                    {
                        nClass = missionItem.ClassID;
                        nSubClass = missionItem.SubClassID;
                        return true;
                    }
                }
                else if (missionBase.LogicType == (int)EMissionType.MissionType_Special && unit.Param[(int)EMissionTriggerParamIndex.MissionTrigger_Type] == (int)EMissionSpecialParamIndex1.MissionSpecial1_Pick_Item)
                {
                    // The param packs subclass above 10000 and class in the lower four digits
                    // minus the last digit: 123450 gives subclass 12 and class 3450 / 10 = 345.
                    nSubClass = unit.Param[(int)EMissionTriggerParamIndex.MissionTrigger_PickItemSubClass] / 10000;
                    nClass = unit.Param[(int)EMissionTriggerParamIndex.MissionTrigger_PickItemSubClass] % 10000 / 10;
                    return true;
                }
                else if (missionBase.LogicType == (int)EMissionType.MissionType_Special && unit.Param[(int)EMissionTriggerParamIndex.MissionTrigger_Type] == (int)EMissionSpecialParamIndex1.MissionSpecial1_Pick_Item_ID)
                {
                    // This branch sets only the item ID, taken from Param[0].
                    nItemId = unit.Param[0];
                    return true;
                }
            }
        }
        return false;
    }
    #endregion
}
