/*
 * Drives the mission detail pane. For a selected mission it shows the name with a state suffix,
 * step text with every x/y count coloured, a grid of bonus items, and whichever buttons fit the
 * mission's state and config. With no mission, Init either keeps the current display for a round
 * still in progress or switches to the unselected view, which has a message and possibly an accept
 * button. Awake must run before Init, because it fills every widget field from the AttributeList.
 * The button handlers then act on the stored m_MissionUnit.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Games.Item;
using Garrevex;
using UnityEngine;

public class MissionLogic_Infos : ComponentBase
{
    private GameObject m_Select;
    private GameObject m_UnSelect;
    private UILabel m_UnSelectLabel;

    private UILabel m_MissionName;
    private UILabel m_MissionFlowText;
    private GameObject m_Bonus;

    private GameObject m_SkipBtn;

    private GameObject m_GoToBtn;
    private GameObject m_SubmitBtn;
    private GameObject m_LevelBtn;
    private GameObject m_AcceptBtn;

    private GameObject m_EffectPrefab;

    [HideInInspector] public MissionUnit m_MissionUnit;

    private MissionType m_eMissionTabState;

    /// <summary>
    /// Display-control bits from Utils that are passed to every bonus UIItemCtrl. A value of 0
    /// means they are not fetched yet, and InitBonus then fetches them again.
    /// </summary>
    private int m_ItemCtrlBitNum;

    /// <summary>
    /// One-shot flag set from outside. When true, the next InitRoundMissionInfos hides the skip and
    /// go-to buttons and then clears it.
    /// </summary>
    public bool m_isGetRoundReward = false;

    public override void Awake()
    {
        // InitAttr must run first, because every other widget field is read there. The effect
        // prefab is then instantiated once under each of the submit and go-to buttons, so it
        // appears whenever those buttons are active.
        InitAttr();
        SetBonusItemCtrlBitNum();
        NGUITools.AddChild(m_SubmitBtn, m_EffectPrefab);
        NGUITools.AddChild(m_GoToBtn, m_EffectPrefab);

        m_MissionName.text = "";
    }

    void InitAttr()
    {
        AttributeList attr = gameObject.GetComponent<AttributeList>();

        // The indices are fixed. The prefab's AttributeList must keep this order for objects,
        // labels and buttons, and button i is wired to the matching handler below.
        m_Select = attr.m_lstGameObj[0];
        m_UnSelect = attr.m_lstGameObj[1];
        m_Bonus = attr.m_lstGameObj[2];
        m_EffectPrefab = attr.m_lstGameObj[3];

        m_UnSelectLabel = attr.m_lstLabel[0];
        m_MissionName = attr.m_lstLabel[1];
        m_MissionFlowText = attr.m_lstLabel[2];

        m_SkipBtn = attr.m_lstUIButton[0].gameObject;
        m_GoToBtn = attr.m_lstUIButton[1].gameObject;
        m_SubmitBtn = attr.m_lstUIButton[2].gameObject;
        m_LevelBtn = attr.m_lstUIButton[3].gameObject;
        m_AcceptBtn = attr.m_lstUIButton[4].gameObject;

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkipClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnGotoClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(OnSumbitClick));
        attr.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelBtnClick));
        attr.m_lstUIButton[4].onClick.Add(new EventDelegate(OnAcceptClick));
    }

    /// <summary>
    /// 列表式显示文本格式控制位
    /// </summary>
    private void SetBonusItemCtrlBitNum()
    {
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(3201);
    }

    /// <summary>
    /// 初始化任务信息界面
    /// </summary>
    /// <param name="eMissionTabState">任务类型</param>
    /// <param name="vMissionUnit">显示的任务信息</param>
    public void Init(MissionType eMissionTabState, MissionUnit vMissionUnit)
    {
        // The unit and the tab state are stored before any early return. The click handlers
        // therefore use this call's values even when the display is left unchanged.
        m_MissionUnit = vMissionUnit;
        this.m_eMissionTabState = eMissionTabState;
        if (m_MissionUnit != null)
        {
            SetMissionSelect(eMissionTabState);
            return;
        }
        else if (eMissionTabState == MissionType.Daily)
        {
            // With no mission on the daily tab, the pane is left unchanged when GetRoundInSection
            // is 1 to 19. It is also left unchanged when that value is 0 and the name label holds
            // text that is neither empty nor that dictionary string. Only otherwise does it fall
            // through to the unselected view.
            int nDailySection = MissionRoundManager.Instance.GetRoundInSection((int)ERound_Id.Daily);
            if (nDailySection == 0 && !m_MissionName.text.Equals("") && !m_MissionName.text.Equals(StrDictionary.GetClientDictionaryString(2003152, 20, 20)))
            {
                return;
            }
            else if (nDailySection > 0 && nDailySection <= 19)
            {
                return;
            }
        }
        else if (eMissionTabState == MissionType.Group)
        {
            // At section 0 the guild case keeps the display only under stricter terms: the label
            // test above, a positive GetSection, a stored cooldown equal to the current period,
            // and a round that is not finished. Values 1 to 9 always keep it.
            int nGrounpSection = MissionRoundManager.Instance.GetRoundInSection((int)ERound_Id.Guild);
            Tab_MissionRoundConfig t = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById((int)ERound_Id.Guild);
            int nSecond = MissionRoundManager.Instance.GetSection(t.Id);
            if (nGrounpSection == 0 && !m_MissionName.text.Equals("") && !m_MissionName.text.Equals(StrDictionary.GetClientDictionaryString(2003152, 10, 10))
                && nSecond > 0 && MissionRoundManager.Instance.GetCoolDownTime(t.Id) == MissionRoundManager.Instance.NowCoolDown(t.CooldownType) && !IsRoundMissionfinish((int)ERound_Id.Guild))
            {
                return;
            }
            else if (nGrounpSection > 0 && nGrounpSection <= 9)
            {
                return;
            }
        }
        // The unselected view starts with the accept button hidden; only InitUnSelectLabel can
        // show it again.
        m_Select.SetActive(false);
        m_UnSelect.gameObject.SetActive(true);
        m_AcceptBtn.SetActive(false);

        switch (eMissionTabState)
        {
            case MissionType.Daily:
                InitUnSelectLabel((int)ERound_Id.Daily);
                break;
            case MissionType.Group:
                InitUnSelectLabel((int)ERound_Id.Guild);
                break;
            default:
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11445);
                break;
        }
    }

    /// <summary>
    /// Picks one of three messages. Below LevelLimit, it shows the required level. For a finished
    /// round, it shows the finished message with the round name. Otherwise it shows the available
    /// message and reveals the accept button. A missing config leaves the label text as it was.
    /// </summary>
    private void InitUnSelectLabel(int nRoundId)
    {
        var config = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundId);
        int playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (config != null)
        {
            if (config.LevelLimit > playerLevel)
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11443
                    , config.LevelLimit);
            }
            else if (IsRoundMissionfinish(nRoundId))
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11446
                    , config.Name);
            }
            else
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11447
                    , config.Name);
                m_AcceptBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A round counts as finished when its config is missing, or when its stored cooldown equals
    /// the current period and GetSection exceeds Sessions. For example, Sessions 3 and GetSection 4
    /// in the same period gives true; a differing cooldown gives false whatever the count.
    /// </summary>
    private bool IsRoundMissionfinish(int nRoundId)
    {
        var config = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundId);
        if (config == null) return true;
        if (MissionRoundManager.Instance.GetCoolDownTime(nRoundId) == MissionRoundManager.Instance.NowCoolDown(config.CooldownType)
            && MissionRoundManager.Instance.GetSection(nRoundId) > config.Sessions) return true;
        return false;
    }


    /// <summary>
    /// 设置任务信息界面
    /// </summary>
    /// <param name="eMissionTabState">任务类型</param>
    private void SetMissionSelect(MissionType eMissionTabState)
    {
        // Skip, submit and level are hidden here and re-enabled by InitGotoBtn or
        // InitRoundMissionInfos. Only those two methods set the go-to button.
        m_Select.SetActive(true);
        m_UnSelect.gameObject.SetActive(false);
        m_SkipBtn.SetActive(false);
        m_SubmitBtn.SetActive(false);
        m_LevelBtn.SetActive(false);
        switch (eMissionTabState)
        {
            case MissionType.Main:
                {
                    m_MissionName.text = GetMissionNameFormatTxt(m_MissionUnit);
                    InitGotoBtn();
                    break;
                }
            case MissionType.Other:
                {
                    m_MissionName.text = GetMissionNameFormatTxt(m_MissionUnit);
                    InitGotoBtn();
                    break;
                }
            case MissionType.Daily:
            case MissionType.Group:
                {
                    InitRoundMissionInfos();
                    break;
                }
        }
        // m_MissionUnit must be non-null here; Init calls this only in that case. Colour tags are
        // stripped from the step text before GetColorFlowStr adds its own.
        m_MissionFlowText.text =
            GetColorFlowStr(MissionManager.RegexStringWithoutColor(GameManager.gameManager.MissionManager
                .GetParamString(m_MissionUnit.MissionId)));
        InitBonus(m_MissionUnit.MissionId);
    }

    /// <summary>
    /// 规则改变，需要重新允许玩家提交的
    /// </summary>
    /// <returns></returns>
    private bool IsSumbitMission()
    {
        // Only completed missions are submittable. Logic types other than 14 need a CompleteDataID
        // of -1. Type 14 reads a script type from Param[11]; unless it is one of the two Chuanshuo
        // types, submitting is allowed when Param[14] is 0, and the Chuanshuo types return false.
        if (m_MissionUnit.State == Garrevex.EMission_State.Mission_Completed)
        {
            Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (missionCfg.LogicType != 14)
            {
                if (missionCfg.CompleteDataID == -1)
                {
                    return true;
                }
            }
            else
            {
                Garrevex.EScript_Logic_Type eScriptType = (Garrevex.EScript_Logic_Type)m_MissionUnit.Param[11];
                if (eScriptType != Garrevex.EScript_Logic_Type.Type_ChuanshuoClass &&
                    eScriptType != Garrevex.EScript_Logic_Type.Type_ChuanshuoId)
                {
                    return (m_MissionUnit.Param[14] == 0);
                }
            }
        }
        return false;
    }

    private void InitGotoBtn()
    {
        // Exactly one button, or none, is shown, checked in priority order. A level-limited
        // mission gets the level button and a submittable one the submit button. SubId 5 hides all
        // three; anything else gets the go-to button.
        if (GameManager.gameManager.MissionManager.IsLevelLimitMission(m_MissionUnit))
        {
            m_LevelBtn.SetActive(true);
            m_GoToBtn.SetActive(false);
            m_SubmitBtn.SetActive(false);
        }
        else if (IsSumbitMission())
        {
            m_LevelBtn.SetActive(false);
            m_GoToBtn.SetActive(false);
            m_SubmitBtn.SetActive(true);
        }
        else
        {
            Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
             if (missionCfg != null && missionCfg.SubId == 5)
            {
                m_LevelBtn.SetActive(false);
                m_GoToBtn.SetActive(false);
                m_SubmitBtn.SetActive(false);
            }
             else
            {
                m_LevelBtn.SetActive(false);
                m_GoToBtn.SetActive(true);
                m_SubmitBtn.SetActive(false);
            }
           
        }
    }

    private void InitRoundMissionInfos()
    {
        var missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
        if (missionCfg == null) { return; }
        // For round missions, SubId holds the round id used to load the round config.
        var config = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(missionCfg.SubId);
        if (config == null) { return; }
        bool end = GameManager.gameManager.MissionManager.IsLastRoundMission(m_MissionUnit.MissionId);
        // Skip needs a later round to exist, a positive first pass cost and no pending reward
        // flag; go-to needs only the first and last of these.
        m_SkipBtn.SetActive(!end && missionCfg.PassMissionCostList[0] > 0 && !m_isGetRoundReward);
        m_GoToBtn.SetActive(!end && !m_isGetRoundReward);
        m_isGetRoundReward = false;
        // The title is one-based. For example, GetRoundInSection 3 with config.Rounds 10 passes 4
        // and 10 to the dictionary string.
        int curSection = MissionRoundManager.Instance.GetRoundInSection(missionCfg.SubId);
        m_MissionName.text = StrDictionary.GetClientDictionaryString_WithNameSex(11435, curSection + 1, config.Rounds);
    }

    /// <summary>
    /// 任务奖励
    /// </summary>
    /// <param name="nMissionId"></param>
    private void InitBonus(int nMissionId)
    {
        if (m_ItemCtrlBitNum == 0)
        {
            //任务界面没初始化时会出现控制位为0
            SetBonusItemCtrlBitNum();
        }
        Tab_MissionBase cf = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if (cf != null)
        {
            List<IdAndCount> bonus = GameManager.gameManager.MissionManager.GetMissionBonus(cf);
            if (bonus != null && bonus.Count > 0)
            {
                m_Bonus.SetActive(true);
                Transform tr = m_Bonus.transform;
                // Grid children are matched to bonus entries by index. Surplus children are
                // hidden, and entries beyond the child count are not shown. An entry rejected by
                // CheckShowHuaShenExp hides its slot, so slot i still shows entry i.
                for (int i = 0; i < tr.childCount; i++)
                {
                    GameObject go = tr.GetChild(i).gameObject;
                    if (i < bonus.Count)
                    {
                        if (!GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(bonus[i].m_Id))
                        {
                            go.gameObject.SetActive(false);
                            continue;
                        }
                        go.gameObject.SetActive(true);
                        int id = bonus[i].m_Id;
                        long count = bonus[i].m_Count;
                        GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
                        UIItemCtrl ic = CheckAndAddComp<UIItemCtrl>(go);

                        if (ic != null)
                        {
                            CItem item = new CItem();
                            item.ItemId = id;
                            // CItem holds an int count, so the long is narrowed. For the two
                            // listed item ids, the label is then rewritten with GetBigValueString
                            // from the full long count.
                            item.ItemCount = (int)count;
                            ic.ChangeItem(item, m_ItemCtrlBitNum);
                            ic.SetBtnOnClickNoneBtnAndNoneGetPath();
                            if (item.ItemId == 150000010 || item.ItemId == 150000003)
                            {
                                string str = ic.GetBigValueString(count, id);
                                ic.SetCountLabel(str);
                            }
                        }
                    }
                    else
                    {
                        go.gameObject.SetActive(false);
                    }
                }
                // Lays the grid out again after its children were toggled above.
                m_Bonus.GetComponent<UIGrid>().Reposition();
            }
            else
            {
                m_Bonus.SetActive(false);
            }

            // The bonus list comes from a pool and is returned here, so no reference to it may
            // outlive this method.
            MyListPool<IdAndCount>.Recycle(bonus);
        }
    }

    /// <summary>
    /// 给部分文字添加颜色
    /// </summary>
    /// <param name="str">要处理的原始字符串</param>
    /// <returns></returns>
    private string GetColorFlowStr(string str)
    {
        // Each digits/digits run gets an NGUI colour tag closed by [-], and the whole string gets
        // a leading colour tag. For example, "Kill 3/10" becomes "[FBFFFF]Kill [34BA45]3/10[-]".
        // Text with no such run only gets the prefix.
        if (Regex.IsMatch(str, @"[0-9]+/[0-9]+"))
        {
            System.Collections.IEnumerator enu = Regex.Matches(str, @"[0-9]+/[0-9]+").GetEnumerator();
            while (enu.MoveNext())
            {
                Match mh = enu.Current as Match;
                if (mh != null && mh.Groups.Count > 0)
                {
                    string value = "[34BA45]" + mh.Groups[0].ToString() + "[-]";
                    str = str.Replace(mh.Groups[0].ToString(), value);
                }
            }
        }
        return "[FBFFFF]" + str;
    }

    /// <summary>
    /// 为任务名称 格式化文本
    /// </summary>
    /// <param name="unit">你要格式化的用户数据</param>
    /// <returns>格式化后的字符串</returns>
    public string GetMissionNameFormatTxt(MissionUnit unit)
    {
        // A mission missing from the dictionary yields an empty string with no colour prefix.
        // Otherwise a suffix is appended for the invalid, accepted, completed and failed states;
        // other states add nothing.
        Tab_MissionDictionary data = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(unit.MissionId);
        if (data == null)
        {
            return string.Empty;
        }
        string result = data.MissionName;
        switch (unit.State)
        {
            case EMission_State.Mission_Invalid:
                {
                    result += StrDictionary.GetClientDictionaryString(2003153);
                    break;
                }
            case EMission_State.Mission_Accepted:
                {
                    result += StrDictionary.GetClientDictionaryString(2003154);
                    break;
                }
            case EMission_State.Mission_Completed:
                {
                    result += StrDictionary.GetClientDictionaryString(2003155);
                    break;
                }
            case EMission_State.Mission_Failed:
                {
                    result += StrDictionary.GetClientDictionaryString(2003156);
                    break;
                }
            default:
                break;
        }
        return "[FBFFFF]" + result;
    }

#region 点击事件

    /// <summary>
    /// 前往点击响应
    /// </summary>
    public void OnGotoClick()
    {
        if (m_MissionUnit != null)
        {
            Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (missionCfg != null)
            {
                // Logic type 14 with Param[11] equal to 106, if not yet completed, opens UI 208
                // instead of pathing. Its anchor in ChatUrlPosition is the button's position in
                // the first UIRoot's local space, moved right by half the sprite width.
                if (missionCfg.LogicType == 14 && m_MissionUnit.Param[11] == 106 &&
                    m_MissionUnit.State != EMission_State.Mission_Completed)
                {
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition =
                        UIRoot.list[0].transform.InverseTransformPoint(m_GoToBtn.transform.position) +
                        m_GoToBtn.GetComponent<UISprite>().width / 2 * Vector3.right;
                    GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.ItemMission;
                    UIManager.ShowUI(208);
                }
                else
                {
                    UIManager.CloseUI(82);
                    // The path search runs on StartCoroutineManager rather than this component, so
                    // it does not depend on this pane staying active after CloseUI. The sound
                    // below plays in every case.
                    StartCoroutineManager.inst.StartCoroutine(SearchPathAfterCloseUI(m_MissionUnit));
                }
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
    }

    static System.Collections.IEnumerator SearchPathAfterCloseUI(Garrevex.MissionUnit missionUnit)
    {
        // Waits until no popup UI remains open before changing the auto-mission state.
        yield return new WaitUntil(() => (!UIManager.IsHavePopUI()));
        //关面板不能开着自动任务 即使是点击寻路，也会接受再次接受提交
        GameManager.gameManager.MissionManager.IsStopAutoOnAccept = false;
        GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit);
    }

    /// <summary>
    /// 跳过按钮点击响应
    /// </summary>
    public void OnSkipClick()
    {
        if (m_MissionUnit != null)
        {
            // Sends a CG_Level2PwdShow message of type MissionJump carrying the mission id; no
            // skip is performed locally.
            CG_Level2PwdShow msg = new CG_Level2PwdShow();
            msg.type = (int)eAskType.MissionJump;
            msg.param = m_MissionUnit.MissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
    }

    /// <summary>
    /// 提交按钮响应
    /// </summary>
    public void OnSumbitClick()
    {
        // The event carrying the mission id is fired before Mission_Submit is called.
        CEventManager.Instance.FireEvent(EEventType.Event_SetOtherMissionParam, m_MissionUnit.MissionId);
        GameManager.gameManager.MissionManager.Mission_Submit(m_MissionUnit.MissionId);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
    }

    public void OnLevelBtnClick()
    {
        // Uses the same anchor scheme as OnGotoClick, but one and a half sprite widths to the
        // right.
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition =
            UIRoot.list[0].transform.InverseTransformPoint(m_LevelBtn.transform.position) +
            (m_LevelBtn.GetComponent<UISprite>().width) * Vector3.right * 1.5f;
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.LevelMission;
        UIManager.ShowUI(208);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
    }

    /// <summary>
    /// 接取按钮响应
    /// </summary>
    public void OnAcceptClick()
    {
        // Only the daily and guild tabs accept anything, passing -1 and null together with the
        // round id. Other tab states do nothing.
        if (m_eMissionTabState == MissionType.Daily)
        {
            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, (int)ERound_Id.Daily);
        }
        else if (m_eMissionTabState == MissionType.Group)
        {
            // A negative GuildId blocks the guild accept and shows tip 2201 instead.
            if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
            {
                MessageTipManager.ShowTips(2201);
                return;
            }
            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, (int)ERound_Id.Guild);
        }
    }

#endregion
}
