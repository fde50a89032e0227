/*
 * Runs the main seven star screen: seven star buttons, the selected star's title, its current and
 * next-level attribute lines, the cost item, and the activate or level-up button. Awake builds the
 * buttons and description lines from the attribute list, then OnEnable registers listeners and
 * picks a starting star. A button click raises Event_RefreshSevenStarSelectBtn, which lands in
 * RefreshSevenStarSelectBtn and redraws through RefreshSevenStarInfo and SetTitleAndDes.
 * Event_RefreshSevenStarUI redraws the current star and replays the use effect. m_curSelectSSId is
 * the shared state that the redraws, the button highlights and the network requests all read.
 */
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 七星主UI逻辑
/// </summary>
public class SevenStarUILogic : ComponentBase
{
    private GameObject[] m_BtnItems;
    private GameObject m_DesRoot;
    private GameObject m_LvFull;//要defYaoGuang显示和use激活特效，必须放在该UI的最上层，因为动画组件，会影响该UI并且使该UI下的特效不显示
    private GameObject m_LvNoMaxRoot;
    private GameObject m_LvMaxRoot;
    private GameObject m_EffectRootUse;

    /// <summary>
    /// One per star, with index i holding star id i + 1.
    /// </summary>
    private SevenStarBtnItem[] m_SevenStarBtnItems;
    private UILabel m_LabTitle;
    /// <summary>
    /// Three lines for the current level and three for the next; the third line of each can be
    /// replaced by the passive skill line.
    /// </summary>
    private SevenStarAttrDes[] m_LabEffectActives;
    private SevenStarAttrDes[] m_LabEffectLevelUps;

    private UILabel m_LabBtnActive;
    private UILabel m_LabSenior;
    private UILabel m_LabTitleActive;
    private UILabel m_LabTitleCondi;
    private UISprite m_SprBtnActiveRedPoint;
    private UIItemCtrl m_SquareItemBigCtrl;

    /// <summary>
    /// Computed once from the item show-type list and passed to the cost item control on every
    /// redraw.
    /// </summary>
    private int m_SevenStarItemCtrlBitNum = -1;
    /// <summary>
    /// -1 means nothing is selected; RefreshSevenStarSelectBtn ignores an id equal to this value.
    /// </summary>
    private int m_curSelectSSId = -1;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshSevenStarUI, RefreshSevenStarUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RefreshSevenStarSelectBtn, RefreshSevenStarSelectBtn);
        //进入UI屏，默认选中第一个红点激活的并且是未激活的，若没有则选中第一个未激活的，若都激活了，则默认定位到第一个
        m_curSelectSSId = -1;
        // The reset to -1 above is what lets this call redraw even when the same star was still
        // selected from the last time the screen was open.
        RefreshSevenStarSelectBtn(GetInitCurSelectId());
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshSevenStarUI, RefreshSevenStarUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RefreshSevenStarSelectBtn, RefreshSevenStarSelectBtn);
    }
    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    private void InitInspector()
    {
        AttributeList attList = GetAttrList();

        m_BtnItems = new GameObject[7];
        m_SevenStarBtnItems = new SevenStarBtnItem[7];

        GameObject effectRoot01 = null;
        GameObject effectRoot02 = null;
        GameObject itemObj = null;

        effectRoot01 = attList.m_lstGameObj[9];
        effectRoot02 = attList.m_lstGameObj[16];

        // Each button is instantiated from a template into its own slot object (slots 0 to 6); the
        // seventh uses the template at slot 16 instead of slot 9. InitItem receives i + 1, so star
        // ids run from 1 to 7.
        for (int i = 0; i < m_BtnItems.Length; i++)
        {
            if (i == m_BtnItems.Length - 1)
            {
                itemObj = NGUITools.AddChild(attList.m_lstGameObj[i], effectRoot02, false);
            }
            else
            {
                itemObj = NGUITools.AddChild(attList.m_lstGameObj[i], effectRoot01, false);
            }
            m_SevenStarBtnItems[i] = this.CheckAndAddComp<SevenStarBtnItem>(itemObj, true, null);
            m_SevenStarBtnItems[i].InitItem(i + 1);
        }

        m_DesRoot = attList.m_lstGameObj[12];
        m_LvFull = attList.m_lstGameObj[13];
        m_LvNoMaxRoot = attList.m_lstGameObj[24];
        m_EffectRootUse = attList.m_lstGameObj[14];
        m_LvMaxRoot = attList.m_lstGameObj[23];
        m_SquareItemBigCtrl = this.CheckAndAddComp<UIItemCtrl>(attList.m_lstGameObj[7], true, null);
      
        this.CheckAndAddComp<UICommonTitle>(attList.m_lstGameObj[8], true, null).Init(89,true,false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        m_LabTitle = attList.m_lstLabel[7];
        m_LabEffectActives = new SevenStarAttrDes[3];
        for (int i = 0; i < m_LabEffectActives.Length; i++)
        {
            // Object slots 17 to 19 hold the current-level lines and slots 20 to 22 hold the
            // next-level lines.
            m_LabEffectActives[i] = this.CheckAndAddComp<SevenStarAttrDes>(attList.m_lstGameObj[17+i], true, null);
        }
        m_LabEffectLevelUps = new SevenStarAttrDes[3];
        for (int i = 0; i < m_LabEffectLevelUps.Length; i++)
        {
            m_LabEffectLevelUps[i] = this.CheckAndAddComp<SevenStarAttrDes>(attList.m_lstGameObj[20+i], true, null);
        }
        m_LabBtnActive = attList.m_lstLabel[14];
        m_LabSenior = attList.m_lstLabel[6];
        m_LabTitleActive = attList.m_lstLabel[5];
        m_LabTitleCondi = attList.m_lstLabel[4];

        m_SprBtnActiveRedPoint = attList.m_lstSprite[0];

        // Slot 10 opens the attribute summary and slot 11 activates or levels up the selected
        // star.
        UIEventListener.Get(attList.m_lstGameObj[10]).onClick = OnBtnAttr;
        UIEventListener.Get(attList.m_lstGameObj[11]).onClick = OnBtnActive;
    }

    private void InitVar()
    {
        m_SevenStarItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1401);
    }
    private void ResetInspector()
    {
        m_BtnItems = null;
        m_DesRoot = null;
        m_LvFull = null;
        m_LvNoMaxRoot = null;
        m_LvMaxRoot = null;
        m_EffectRootUse = null;
        m_SevenStarBtnItems = null;
        m_LabTitle = null;
        m_LabEffectActives = null;
        m_LabEffectLevelUps = null;
        m_LabBtnActive = null;
        m_LabSenior = null;
        m_LabTitleActive = null;
        m_LabTitleCondi = null;
        m_SprBtnActiveRedPoint = null;
        m_SquareItemBigCtrl = null;
    }

    private void ResetVar()
    {
        m_SevenStarItemCtrlBitNum = -1;
        m_curSelectSSId = -1;
    }

    private CItemContainer MyBag
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.BackPack;
        }
    }

    /// <summary>
    /// 刷新七星UI
    /// </summary>
    private void RefreshSevenStarUI()
    {
        // Redraws the current star, then replays the use effect; switching it off before on forces
        // a fresh activation even if it was already showing.
        RefreshSevenStarInfo(m_curSelectSSId);
        //播放操作时的使用特效
        if (m_EffectRootUse.activeSelf)
        {
            m_EffectRootUse.SetActive(false);
        }
        m_EffectRootUse.SetActive(true);
    }
    /// <summary>
    /// 获取七星UI初始化的七星
    /// </summary>
    private int GetInitCurSelectId()
    {
        // The parameterless overload returns a star id with a pending red point, or -1.
        int curSelectId = GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp();
        if (curSelectId != -1)
        {
            return curSelectId;
        }
        int firstUnActiveSSId = -1;//没有红点，则默认第一个没激活的
        // Example: if stars 1 to 3 have level data and star 4 has none, index 3 is kept and id 4
        // is returned.
        for (int i = 0; i < m_SevenStarBtnItems.Length; ++i)
        {
            if (GameManager.gameManager.SevenStarData.GetSevenDatabyId(i + 1) == null)
            {
                if (firstUnActiveSSId == -1 || i < firstUnActiveSSId)
                {
                    firstUnActiveSSId = i;
                }
            }
        }

        if (firstUnActiveSSId != -1)
        {
            return firstUnActiveSSId + 1;
        }
        // Reached only when all seven stars have level data.
        return (int)ESevenStar.Beidou;
    }

    private void RefreshSevenStarSelectBtn(int ssId)
    {
        if (m_curSelectSSId == ssId)
        {
            return;
        }
        // Stored before RefreshSevenStarInfo runs, because that method reads m_curSelectSSId for
        // its max-level check.
        m_curSelectSSId = ssId;
        for (int i = 0; i < m_SevenStarBtnItems.Length; ++i)
        {
            // Only the button whose id (index + 1) equals ssId shows its selection icon.
            m_SevenStarBtnItems[i].RefreshSelectIcon((i + 1) == ssId);
        }
        RefreshSevenStarInfo(ssId);
        //点击七星按钮item切换信息时，需要关闭正在使用的七星同类特效；
        if (m_EffectRootUse !=null && m_EffectRootUse.activeSelf)
        {
            m_EffectRootUse.SetActive(false);
        }
    }

    private void RefreshSevenStarInfo(int ssId)
    {
        Tab_SevenStartBase ssBase = DataInstance<Tab_SevenStartBase>.Instance.GetDataById(ssId);

        if (ssBase == null)
        {
            return;
        }

        WELTATROSevenStartLevelUpData ssLvUp = GameManager.gameManager.SevenStarData.GetSevenDatabyId(ssId);

        // Not activated: the title shows level 0, the activation texts are used, and the roots
        // take the same visibility as for a star below max level.
        if (ssLvUp == null)
        {
            m_LabTitle.text = StrDictionary.GetClientDictionaryString(2110005, ssBase.Name, 0);

            SetTitleAndDes(ssId, 0);
            m_LabBtnActive.text = StrDictionary.GetClientDictionaryString(2011516);
            m_LabTitleActive.text = StrDictionary.GetClientDictionaryString(2110001);
            m_LabTitleCondi.text = StrDictionary.GetClientDictionaryString(2110002);
            if (!m_LvMaxRoot.activeSelf)
            {
                m_LvMaxRoot.SetActive(true);
            }

            if (m_LvNoMaxRoot.activeSelf)
            {
                m_LvNoMaxRoot.SetActive(false);
            }
        }
        else
        {
            // At max level m_LvMaxRoot is hidden and m_LvNoMaxRoot is shown; below max level it is
            // the reverse. SetActive is called only on a change.
            bool isLVMax = GameManager.gameManager.SevenStarData.IsSevenStarLvMaxById(m_curSelectSSId, ssLvUp.Level);
            //先判断条件，只有当两个布尔值不一样时，赋值才有意义
            if (m_LvMaxRoot.activeSelf == isLVMax)
            {
                m_LvMaxRoot.SetActive(!isLVMax);
            }
            if (m_LvNoMaxRoot.activeSelf != isLVMax)
            {
                m_LvNoMaxRoot.SetActive(isLVMax);
            }

            m_LabTitle.text = StrDictionary.GetClientDictionaryString(2110005, ssBase.Name, ssLvUp.Level);
            SetTitleAndDes(ssId, ssLvUp.Level);
            m_LabBtnActive.text = StrDictionary.GetClientDictionaryString(isLVMax ? 11729 : 1662157);
            m_LabTitleActive.text = StrDictionary.GetClientDictionaryString(4155);
            m_LabTitleCondi.text = StrDictionary.GetClientDictionaryString(1662444);
        }

        bool isRedActiveLv = GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp(ssId);

        // The red point on the action button follows the selected star's red state.
        m_SprBtnActiveRedPoint.enabled = isRedActiveLv;
    }

    /// <summary>
    /// 设置title下的文本描述，激活或者升级
    /// </summary>
    /// <param name="ssId"></param>
    /// <param name="ssLv"></param>
    private void SetTitleAndDes(int ssId,int ssLv)
    {
        Tab_SevenStartBase ssBase = DataInstance<Tab_SevenStartBase>.Instance.GetDataById(ssId);
        // Level 0 is looked up as level 1. Example: star 3 not activated gives key 30001 for the
        // current row and 30002 for the next; star 3 at level 5 gives 30005 and 30006.
        int srcKey = ssId * 10000 + (ssLv == 0 ? 1 : ssLv);
        Tab_SevenStartBaseLevelUp ssLvUpBase = DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(srcKey);
        Tab_SevenStartBaseLevelUp ssLvUpNext = DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(srcKey+1); 

        if (ssBase == null || ssLvUpBase == null)
        {
            return;
        }

        m_LabTitle.text = StrDictionary.GetClientDictionaryString(2110005, ssBase.Name, ssLv);

        // Both blocks are greyed while the star is not activated.
        SetDes(m_LabEffectActives, ssLvUpBase, ssLv == 0);

        // A missing next row means the star is at its last configured level. In that case the
        // next-level block is hidden, the full marker is shown, and the next-level lines are not
        // refilled.
        SetDesLvUpState(ssLvUpNext == null);
        if (ssLvUpNext != null)
        {
            SetDes(m_LabEffectLevelUps, ssLvUpNext, ssLv == 0);
        }

        //设置升级或激活消耗物品显示
        RefreshSquareItemBig(ssLvUpBase);

        //设置摇光的额外描述文本
        SetDesSpecial(ssId == (int)ESevenStar.YaoGuang);
        //属性描述中单独的被动属性描述
        SetAttrDesSpecial(m_LabEffectActives[2], ssBase, ssLv == 0, ssLv);
        // These calls run after SetDes, so the passive text replaces the third attribute line when
        // the star has a passive skill. The next-level line gets ssLv + 1; at level 0 that is 1,
        // which SevenStarAttrDes treats the same as 0, so both lines show the base value.
        SetAttrDesSpecial(m_LabEffectLevelUps[2], ssBase, ssLv == 0, ssLv + 1);
    }

    /// <summary>
    /// 设置显示描述文本
    /// </summary>
    /// <param name="gos"></param>
    /// <param name="ssLvUp"></param>
    /// <param name="isGray"></param>
    /// <param name="isShowLv"></param>
    private void SetDes(SevenStarAttrDes[] gos, Tab_SevenStartBaseLevelUp ssLvUp, bool isGray = false, bool isShowLv = false)
    {
        if (gos == null || ssLvUp == null)
        {
            return;
        }

        for (int i = 0; i < gos.Length; ++i)
        {
            // Each configuration row carries parallel id and value lists read by index, one entry
            // per line; an id of -1 hides that line.
            gos[i].SetAtt(ssLvUp.AttrIdList[i], ssLvUp.AttrValueList[i], isGray);
        }
    }
    /// <summary>
    /// 设置摇光特别的额外描述
    /// </summary>
    /// <param name="isSenior"></param>
    private void SetDesSpecial(bool isSenior)
    {
        m_LabSenior.enabled = isSenior;
        if (!isSenior)
        {
            return;
        }
        List<WELTATROSevenStartLevelUpData> serverSevenList = GameManager.gameManager.SevenStarData.SevenDataList;
        if (serverSevenList == null)
        {
            return;
        }

        int ssActiveNum = serverSevenList.Count;
        // Shows the count of activated stars against a fixed 6 using NGUI colour tags, and counts
        // above 6 are shown as 6. Example: 4 is shown as 4 in the first colour; 7 is shown as 6 in
        // the second.
        string num_color = ssActiveNum < 6 ? "[FF5365]" : "[34BA45]";
        m_LabSenior.text = StrDictionary.GetClientDictionaryString(2110008) + StrDictionary.GetClientDictionaryString(91023, num_color + (ssActiveNum < 6 ? ssActiveNum : 6).ToString() + "[-]", "[FBFFFF]" + 6.ToString() + "[-]");
    }
    /// <summary>
    /// 显示属性描述单独的被动属性
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isGray"></param>
    /// <param name="ssLv"></param>

    private void SetAttrDesSpecial(SevenStarAttrDes go, Tab_SevenStartBase ssBase, bool isGray, int ssLv)
    {

        // Only the first passive entry is used. A value of -1 means there is no passive skill, and
        // the line keeps the attribute text written by SetDes.
        if (ssBase.PassiveSkillList[0] == -1)
        {
            return;
        }

        go.SetAtt(ssBase.PassiveSkillList[0], ssBase.PassiveValueBaseList[0], ssBase.PassiveValueAddList[0], ssLv, isGray);
    }

    /// <summary>
    /// 设置显示升级状态与否
    /// </summary>
    /// <param name="isFull"></param>
    private void SetDesLvUpState(bool isFull)
    {
        // isFull set to true hides m_DesRoot and shows m_LvFull, and false does the reverse;
        // SetActive is called only on a change.
        if (m_DesRoot.activeSelf == isFull)
        {
            m_DesRoot.SetActive(!isFull);
        }
        if (m_LvFull.activeSelf != isFull)
        {
            m_LvFull.SetActive(isFull);
        }
    }

    /// <summary>
    /// 刷新item图标显示
    /// </summary>
    /// <param name="ssLvUp"></param>
    private void RefreshSquareItemBig(Tab_SevenStartBaseLevelUp ssLvUp)
    {
        if (ssLvUp == null)
        {
            return;
        }

        // The item carries the owned count while the control is given the required count, so the
        // control can compare the two.
        int hasCount = MyBag.GetItemCountByDataId(ssLvUp.CostItemId);
        CItem squareItemBig = new CItem();

        squareItemBig.ItemId = ssLvUp.CostItemId;
        squareItemBig.ItemCount = hasCount;

        m_SquareItemBigCtrl.SetNeedCount(ssLvUp.CostItemCount);
        m_SquareItemBigCtrl.ChangeItem(squareItemBig, m_SevenStarItemCtrlBitNum);
        m_SquareItemBigCtrl.SetBtnOnClickNoneBtn();
        m_SquareItemBigCtrl.SetShowGetWay(true);
    }

    private void OnBtnAttr(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        List<WELTATROSevenStartLevelUpData> sevenList = GameManager.gameManager.SevenStarData.SevenDataList;
        // With no activated star, a tip is shown and the summary screen is not opened.
        if (sevenList == null || sevenList.Count <= 0)
        {
            MessageTipManager.ShowTips(2110009);
            return;
        }

        UIManager.ShowUI(513);
    }

    private void OnBtnActive(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f); 
        // YaoGuang can only be acted on once the server list holds at least six entries.
        if (m_curSelectSSId == (int)ESevenStar.YaoGuang)
        {
            List<WELTATROSevenStartLevelUpData> ssList = GameManager.gameManager.SevenStarData.SevenDataList;
            if (ssList == null || ssList.Count < 6)
            {
                MessageTipManager.ShowTips(2110008);
                return;
            }
        }
        WELTATROSevenStartLevelUpData ssLvUp = GameManager.gameManager.SevenStarData.GetSevenDatabyId(m_curSelectSSId);
        // Uses the same key rule as SetTitleAndDes: an unactivated star uses its level 1 row.
        Tab_SevenStartBaseLevelUp ssLvUpBase = DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(m_curSelectSSId * 10000 + (ssLvUp == null ? 1 : ssLvUp.Level));
        if (ssLvUpBase == null)
        {
            return;
        }
        // The cost check runs before the max-level check, so a max-level star without the cost
        // item shows the shortage tip. The tip id differs between activation and level-up.
        if (MyBag.GetItemCountByDataId(ssLvUpBase.CostItemId) < ssLvUpBase.CostItemCount)
        {
            MessageTipManager.ShowTips(ssLvUp == null ? 1428 : 2110010);
            m_SquareItemBigCtrl.BtnOnClickNoneBtn();
            return;
        }

        // No level data sends an activation request. Otherwise a level-up request is sent, unless
        // the star is already at max level.
        if (ssLvUp == null)
        {
            CG_ActiveSevenStart_Ask msg = new CG_ActiveSevenStart_Ask();
            msg.tabId = m_curSelectSSId;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            if (GameManager.gameManager.SevenStarData.IsSevenStarLvMaxById(m_curSelectSSId, ssLvUp.Level))
            {
                MessageTipManager.ShowTips(11713);
                return;
            }
            CG_SevenStartLevelUP msg = new CG_SevenStartLevelUP();
            msg.tabId = m_curSelectSSId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
