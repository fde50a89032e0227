/*
 * Short completion popup for a finished mission. Awake records the completion time and starts a
 * coroutine that waits one second, closes this UI and, when the mission has a chapter string,
 * clears cached UI, pop-ups and tips before opening the chapter UI. The chapter UI's callback
 * turns its parameters into an InitEndStoryUI event, and the popup then destroys itself.
 * InitMissionComplete must be called before that second ends, because the coroutine reads
 * MissionBase afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using Games.LogicObj;

public class MissionCompleteLogic : ComponentBase
{
    public Tab_MissionBase MissionBase { set; get; }
    public bool IsShowDialogue { set; get; }
    public Obj_NPC SelectNpc { set; get; }

    public void InitMissionComplete(Tab_MissionBase vMissionBase, bool IsShowDialogue, Obj_NPC vSelectNpc)
    {
        MissionBase = vMissionBase;
        this.IsShowDialogue = IsShowDialogue;
        SelectNpc = vSelectNpc;
    }

    // Use this for initialization
    public override void Awake()
    {
        Start();
    }

    private void Start()
    {
        EffectManager.MissionCompleteTime = ServerTimeHelper.CurServerTime;

        AddAndProcessCoroutine(CloseUI());
    }

    private IEnumerator CloseUI()
    {
        //和特效配合
        yield return new WaitForSeconds(1.0f);

        UIManager.CloseUI((int)eUIName.MissionComplete);

        // A ChapterStringID of -1 means no chapter screen follows.
        if (MissionBase.ChapterStringID != -1)
        {
            UIManager.ClearAllCacheUI();
            UIManager.ClosePopUIRoot();
            UIManager.CloseAllTipUI();

            // Parameters go in the order chapter string, NPC, mission id, chapter name string,
            // which OpenUIOnCall_MissionChap reads back by index.
            UIManager.ShowUI(
                (int)eUIName.MissionChapter,
                OpenUIOnCall_MissionChap,
                MissionBase.ChapterStringID,
                SelectNpc,
                MissionBase.Id,
                MissionBase.ChapterNameStringID);
        }

        GameObject.Destroy(gameObject);
    }

    private void OpenUIOnCall_MissionChap(bool bSucc, object[] param)
    {
        // Indexes 0 to 3 follow the ShowUI argument order: chapter string, NPC, mission id,
        // chapter name.
        int chapterStringId = (int)param[0];
        int chapterNameStringID = (int)param[3];
                    
        int id = (int)param[2];
        Obj_NPC selectNpc = param[1] as Obj_NPC;
        
        // The event gets them in a different order: chapter string, chapter name, mission id, NPC.
        CEventManager.Instance.FireEvent(EEventType.Event_InitEndStoryUI, chapterStringId, chapterNameStringID, id, selectNpc);
    }
}
