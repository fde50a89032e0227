/*
 * Two UI cell wrappers for the inherit screen. TheInheritChapterItem shows a chapter row and shows
 * a lock when the chapter Id is past the current chapter. Its click moves a highlight held in one
 * static field shared by every chapter row, then passes the row's table data to the callback set
 * in Init. TheInheritMissionItem fills a task cell from an achievement table row and the player's
 * achievement record, which comes from TheInheritUI.GetTheInheritAchievement. UpdateState switches
 * the reward, got and claim widgets by achievement state, and clicks either claim, show a tip or
 * follow a jump path. Init must run on the unlocked path before any click, because the click
 * handlers read the table row it stores.
 */
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;


public class TheInheritChapterItem
{
    GameObject bg;
    UILabel des;
    GameObject lockObj;
    
    Tab_TheInherit data;
    System.Action<Tab_TheInherit> action;
    
    /// <summary>
    /// Static, so all chapter rows share it and only the last clicked row keeps the highlight; it
    /// still points at that row after the row is rebuilt.
    /// </summary>
    static TheInheritChapterItem select;
    
    /// <summary>
    /// Expects child objects named Select, Des and Lock under go; the click handler is attached
    /// once here, not in Init.
    /// </summary>
    public TheInheritChapterItem(GameObject go) {
        bg = go.transform.Find("Select").gameObject;
        des = go.transform.Find("Des").GetComponent<UILabel>();
        lockObj = go.transform.Find("Lock").gameObject;
        UIEventListener.Get(go).onClick = OnClick;
    }

    /// <summary>
    /// The label text id is 350012 plus index, so index 0 reads 350012 and index 2 reads 350014.
    /// The lock shows only when data.Id is greater than curChapter: Id 3 with curChapter 2 is
    /// locked, and Id 2 is not.
    /// </summary>
    public void Init(int index, int curChapter, Tab_TheInherit data, System.Action<Tab_TheInherit> action) {
        this.data = data;
        this.action = action;
        des.text = StrDictionary.GetClientDictionaryString(350012 + index);
        lockObj.SetActive(data.Id > curChapter);
    }
    
    /// <summary>
    /// First restores the previous row's colour and hides its highlight, then takes over. Clicking
    /// the same row again re-applies the highlight and calls the callback again.
    /// </summary>
    public void OnClick(GameObject go) {
        if(select != null && select.bg != null) {
            select.bg.SetActive(false);
            UIManager.SetLabelColor(select.des, "[FFE9C0FF]");
        }
        select = this;
        select.bg.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.SetLabelColor(select.des, "[2D303CFF]");
        
        // action is set only by Init, so Init must come before the first click.
        action(data);
    }
}

/// <summary>
/// 传承任务的格子
/// </summary>
public class TheInheritMissionItem
{
    GameObject obj;
    
    GameObject normalState;
    GameObject lockState;
    
    UILabel lockLable;
    UILabel name;
    UILabel des;
    UILabel num;
    UIItemCtrl reward;
    GameObject hasGot;
    GameObject getBtn;
    GameObject extra;
    GetPathItem gotoInfo;
    
    GameObject effect1;
    GameObject effect2;
    
#region 数据

    Tab_AchievementBase achievementBase;
    WELTATROAchievementUnitData achievementData;
    /// <summary>
    /// Reads achievementBase, which only the unlocked path of Init assigns.
    /// </summary>
    public int AchievementId => achievementBase.ID;
    /// <summary>
    /// A missing player record counts as UN_ACHIEVED; otherwise the numeric Status is cast straight
    /// to the enum.
    /// </summary>
    HonorData.eAchvState State {
        get {
            if (achievementData == null) return HonorData.eAchvState.UN_ACHIEVED;
            return (HonorData.eAchvState) achievementData.Status;
        }
    }
    

    /// <summary>
    /// Worked out once in the constructor and passed to every ChangeItem call for the reward icon.
    /// </summary>
    int bitNum = -1;

#endregion
    
#region 生命周期
    
    public TheInheritMissionItem(GameObject go) {
        obj = go;

        normalState = go.transform.Find("NormalState").gameObject;
        lockState = go.transform.Find("LockState").gameObject;

        lockLable = lockState.transform.Find("Label").GetComponent<UILabel>();

        name = normalState.transform.Find("Name").GetComponent<UILabel>();
        des = normalState.transform.Find("Des").GetComponent<UILabel>();
        num = normalState.transform.Find("Num").GetComponent<UILabel>();
        reward = ComponentFactory.Inst
            .CheckAndCreateComponent<UIItemCtrl>(normalState.transform.Find("SquareItemBig").gameObject, true , null);
        hasGot = normalState.transform.Find("HasGot").gameObject;
        getBtn = normalState.transform.Find("GetBtn").gameObject;
        extra = normalState.transform.Find("Extra").gameObject;

        effect1 = getBtn.transform.Find("Effect").gameObject;
        effect2 = hasGot.transform.Find("Effect").gameObject; 
        
        UIEventListener.Get(normalState).onClick = Goto;
        UIEventListener.Get(getBtn).onClick = GetReward;
        
        bitNum = Utils.GetBitNumOfItemShowTypeList(2103);
    }
    
    /// <summary>
    /// The locked path returns early and leaves achievementBase and achievementData from any
    /// earlier Init untouched. isMask picks the message that includes the level limit.
    /// </summary>
    public void Init(int achievementID, bool isLock, bool isMask, int inheritLevelLimit) {
        if (isLock) {
            normalState.SetActive(false);
            lockState.SetActive(true);

            if (isMask) {
                lockLable.text = StrDictionary.GetClientDictionaryString(350027, inheritLevelLimit);
            } else {
                lockLable.text = StrDictionary.GetClientDictionaryString(350015);
            }
            return;
        }
        
        normalState.SetActive(true);
        lockState.SetActive(false);

        achievementBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(achievementID);
        achievementData = TheInheritUI.GetTheInheritAchievement(achievementID);
        
        name.text = achievementBase.Name;
        des.text = StrDictionary.GetClientDictionaryString(achievementBase.StrDictID);

        // num stays hidden while its text is rebuilt and is shown again once the text is set.
        num.gameObject.SetActive(false);
        {
            StringBuilder sb = MyStrBuilder.Get();
            // No record shows 0 of goal. With Progress 3 and GoalNum 5 it shows 3/5 with the 3 in
            // red. Once Progress reaches the goal it shows goal/goal all in green, so progress 7
            // of 5 shows 5/5.
            if (achievementData == null) {
                sb.Append("[4E3831]（[FF514B]0[-][34BA45]/" + achievementBase.GoalNum + "[-]）");
            } else {
                if (achievementData.Progress < achievementBase.GoalNum) {
                    sb.Append("[4E3831]（[FF514B]");
                    sb.Append(achievementData.Progress);
                    sb.Append(        "[-][34BA45]/");
                    sb.Append(achievementBase.GoalNum + "[-]");
                    sb.Append("）");
                }
                else {
                    sb.Append("[4E3831]（[34BA45]"); 
                    sb.Append(achievementBase.GoalNum);
                    sb.Append(        "[-][34BA45]/");
                    sb.Append(achievementBase.GoalNum); 
                    sb.Append("[-]）");
                }
            }
            var content = sb.ToString();
            MyStrBuilder.Recycle(sb);
            num.text = content;
        }
        num.gameObject.SetActive(true);
        
        // 往物品框里面放
        CItem item = new Games.Item.CItem();
        // Only the first bonus entry is shown in the cell.
        item.ItemId = achievementBase.BonusIDList[0];
        item.ItemCount = achievementBase.BonusNumList[0];
        reward.ChangeItem(item, bitNum);
        reward.SetBtnOnClickNoneBtnAndNoneGetPath();

        // Cleared first so a reused cell does not keep an old jump. It is created only when both
        // the jump row and its get-path row exist.
        gotoInfo = null;
        var jumpTab = DataInstance<Tab_AchievementJump>.Instance.GetDataById(achievementID);
        if (jumpTab != null) {
            var getPathTab = DataInstance<Tab_GetPathBase>.Instance.GetDataById(jumpTab.GetPathBaseId);
            if (getPathTab != null) {
                gotoInfo = ComponentFactory.Inst.CheckAndCreateComponent<GetPathItem>(extra, true , null);
                if (gotoInfo != null) {
                    gotoInfo.InitItem(getPathTab, -1, 0, false, false, false, "");
                }
            }
        }
        
        UpdateState();
    }
    
#endregion
    
#region 点击事件

    private string effectName1 = "WSUIeffect/WS_UI_SWCC_02";
    private string effectName2 = "WSUIeffect/WS_UI_SWCC_01";
    /// <summary>
    /// Makes the claim-button effect get created once per item, however often UpdateState runs.
    /// </summary>
    private bool effectMark = false;
    /// <summary>
    /// The record is fetched only while none is held, so a call after the record first appears
    /// picks it up; after that, the held object is reused.
    /// </summary>
    public void UpdateState() {
        if (achievementData == null) {
            achievementData = TheInheritUI.GetTheInheritAchievement(AchievementId);
        }
        
        // The reward icon and the got mark are exclusive. The claim button shows only in
        // ACHIEVED_BUT_NOT_DRAW.
        bool show = (State == HonorData.eAchvState.ACHIEVED_AND_DRAWN);
        reward.gameObject.SetActive(!show);
        hasGot.SetActive(show);
        
        show = (State == HonorData.eAchvState.ACHIEVED_BUT_NOT_DRAW);
        getBtn.SetActive(show);

        if (show && !effectMark) {
            effectMark = true;
            EffectManager.Instance.CreateEffect(effectName1, effect1, 0, effectName1);
        }
    }
    
    /// <summary>
    /// 点击跳转
    /// </summary>
    void Goto(GameObject go) {
        // A claimable cell claims, a drawn one shows a tip, and only otherwise does the jump path
        // run, if there is one.
        if (State == HonorData.eAchvState.ACHIEVED_BUT_NOT_DRAW) {
            GetReward(null);
            return;
        }
        
        if (State == HonorData.eAchvState.ACHIEVED_AND_DRAWN) {
            MessageTipManager.ShowTips(350006);
            return;
        }
        
        if (gotoInfo != null) {
            gotoInfo.ItemBtnOnClick();
        }
    }

    /// <summary>
    /// hideCnt counts bonus entries of type 2 whose id is not -1 and whose kind (id / 10000000, so
    /// 23000001 gives 2) is neither RuneStyle nor NewRuneStyle.
    /// </summary>
    void GetReward(GameObject go) {
        int hideCnt = 0;
        for (int i = 0; i < achievementBase.BonusIDList.Count; i++) {
            if (achievementBase.BonusTypeList[i] == 2) {
                if (achievementBase.BonusIDList[i] != -1) {
                    var selectedKind = achievementBase.BonusIDList[i] / 10000000;
                    if (selectedKind != (int)CItem.eItemType.RuneStyle && selectedKind != (int)CItem.eItemType.NewRuneStyle) {
                        hideCnt++;
                    }
                }
            }
        }

        //道具背包判定
        if (achievementBase.BonusTypeList[0] == 2 || achievementBase.BonusTypeList[1] == 2) 
        {
            // Reads index 1 of both lists, so the row needs at least two bonus entries. The bag
            // check applies only if neither of the first two ids is a rune-style kind. Fewer free
            // slots than hideCnt shows tip 1512 and sends no request.
            var itemType1 = achievementBase.BonusIDList[0] / 10000000;
            var itemType2 = achievementBase.BonusIDList[1] / 10000000;
            if (itemType1 != (int)CItem.eItemType.RuneStyle && itemType1 != (int)CItem.eItemType.NewRuneStyle
                                                            && itemType2 != (int)CItem.eItemType.RuneStyle && itemType2 != (int)CItem.eItemType.NewRuneStyle
                                                            && GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < hideCnt)
            {
                MessageTipManager.ShowTips(1512);
                return;
            }
        }
        
        CG_RequestAchievementAward msg = new CG_RequestAchievementAward();
        msg.Id = achievementBase.ID;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Plays the second effect on the got mark; nothing in this class calls it.
    /// </summary>
    public void ShowGetEffect() {
        EffectManager.Instance.CreateEffect(effectName2, effect2, 0, effectName2, 1000);
    }
#endregion
}
