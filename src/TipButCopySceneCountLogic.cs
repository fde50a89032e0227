/*
 * A tip-panel component that shows how many extra entries to a copy scene the player may still buy
 * at their VIP level, and sends the buy request. Awake binds widgets from the AttributeList and
 * registers two events. One event carries a Tab_CopySceneLimit row for a general copy scene; the
 * other, for ShenMoJiangYu, uses fixed rows. Both handlers fill the labels the same way: at VIP 0
 * they show the lowest level that grants buys, and above that they show current, remaining and
 * next-level counts and the cost. nResidue, m_CopySceneData and m_IsShenMoJiangYu are left for
 * BuyBtnOnClcik to decide what to send.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class TipButCopySceneCountLogic : ComponentBase
{

    #region UI 字段
    private UILabel m_CostLabel;
    private GameObject m_NoVipObj;
    private GameObject m_VipObj;

    private UILabel m_CurVipLabel;
    private GameObject m_CurObj;
    private UILabel m_CurLabel;

    private GameObject m_FullVipObj;
    private GameObject m_NextVipIcon;
    private UILabel m_NextVipLabel;
    private UILabel m_NextLabel;

    private GameObject m_BuyBtn;
    private UILabel m_BtnLabel;

    private GameObject m_MaxVipCount;
    #endregion

    #region 导表字段
    private Tab_CopySceneLimit m_CopySceneData;
    #endregion

    /// <summary>
    /// Index into VIPList whose count is taken as the top count a level can reach.
    /// </summary>
    private const int MAX_VIPLVL = 10;

    #region 介入点
    /// <summary>
    /// Widgets are bound before the handlers are registered, so a handler never finds the fields
    /// unset.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, InitBuyCopySceneCountUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitShenMoJiangYuBuyCountUI);
    }

    /// <summary>
    /// Removes the same two handlers OnEnable added.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, InitBuyCopySceneCountUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitShenMoJiangYuBuyCountUI);
    }
    #endregion


    #region 初始化接口

    /// <summary>
    /// Depends on the AttributeList order: entries 0 to 13 of m_lstGameObj and button 0. Clearing
    /// onClick before adding means repeated calls leave one click handler, not several.
    /// </summary>
    void InitInspector()
    {
        AttributeList attribute_list = transform.GetComponent<AttributeList>();
        var goList = attribute_list.m_lstGameObj;

        m_CostLabel = goList[0].GetComponent<UILabel>();
        m_NoVipObj = goList[1];
        m_VipObj = goList[2];

        m_CurVipLabel = goList[3].GetComponent<UILabel>();
        m_CurObj = goList[4];
        m_CurLabel = goList[5].GetComponent<UILabel>();

        m_FullVipObj = goList[6];
        m_NextVipIcon = goList[7];
        m_NextVipLabel = goList[8].GetComponent<UILabel>();
        m_NextLabel = goList[9].GetComponent<UILabel>();

        m_BuyBtn = goList[10];
        m_BtnLabel = goList[11].GetComponent<UILabel>();

        m_MaxVipCount = goList[12];

        // 添加货币
        this.CheckAndAddComp<UICommonTitle>(goList[13], true ,null).Init(228, true, false, 
            MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        attribute_list.m_lstUIButton[0].onClick.Clear();
        attribute_list.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyBtnOnClcik));
    }
    #endregion

    #region 界面赋值
    /// <summary>
    /// Rebinds the widgets on every call. A missing VIP limit row returns after m_CopySceneData is
    /// already stored, so the buy button still takes the general path.
    /// </summary>
    void InitBuyCopySceneCountUI(Tab_CopySceneLimit vCopySceneData)
    {
        InitInspector();

        m_CopySceneData = vCopySceneData;

        int vip_lvl = GameManager.gameManager.PlayerDataPool.VipLvl;

        Tab_VIPLimit vVipLmt = DataInstance<Tab_VIPLimit>.Instance.GetDataById(m_CopySceneData.VIPLimitID);
        if (vVipLmt == null)
            return;

        // The buy button is hidden. The first VIPList index with a positive count names the level
        // to reach: [0,0,2,…] gives idx 2 and "SVIP2". If no entry is positive, idx stays 0.
        if (vip_lvl <= 0)   //人物vip等级为0级
        {
            m_NoVipObj.SetActive(true);
            m_VipObj.SetActive(false);

            m_CurVipLabel.gameObject.SetActive(false);
            m_CurObj.SetActive(false);
            m_BuyBtn.SetActive(false);

            m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662042);

            m_FullVipObj.SetActive(false);

            int idx = 0;
            for (int i = 0; i < vVipLmt.VIPList.Count; i++)
            {
                if (vVipLmt.VIPList[i] > 0)
                {
                    idx = i;
                    break;
                }
            }
            SetNextLabel(vVipLmt.VIPList[idx]);
            string nextVip = "SVIP" + idx;
            m_NextVipLabel.text = nextVip;
            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, nextVip);
        }
        else
        {
            // The full level is the list length minus three, so a list of 13 gives 10.
            int fullVipLvl = vVipLmt.VIPList.Count - 3;
            int nextVipLvl = 0;          

            if (vip_lvl != fullVipLvl)  //小于满级
            {
                // If the current level already gets the same count as entry MAX_VIPLVL, no higher
                // level adds buys, so the full view shows.
                int full_count = vVipLmt.VIPList[MAX_VIPLVL];
                int vip_count = vVipLmt.VIPList[vip_lvl];
                if (vip_count == full_count)   //当vip不满级，但是vip带来次数加成为满
                {
                    m_FullVipObj.SetActive(true);
                    m_NextVipIcon.SetActive(false);
                    m_NextVipLabel.gameObject.SetActive(false);
                    m_NextLabel.gameObject.SetActive(false);
                }
                else
                {
                    // The search starts one below the current level and takes the first count
                    // above the current one. With VIPList [0,1,1,2,…] at VIP 1, the current count
                    // is 1 and the search picks index 3, "SVIP3". If none is higher, nextVipLvl
                    // stays 0.
                    for (int j = (vip_lvl - 1); j < vVipLmt.VIPList.Count; j++)
                    {
                        if (vVipLmt.VIPList[j] > vip_count)
                        {
                            nextVipLvl = j;
                            break;
                        }
                    }
                    m_FullVipObj.SetActive(false);
                    m_NextVipLabel.text = "SVIP" + nextVipLvl.ToString();
                    SetNextLabel(vVipLmt.VIPList[nextVipLvl]);
                }
            }
            else
            {
                m_FullVipObj.SetActive(true);
                m_NextVipLabel.gameObject.SetActive(false);
                m_NextLabel.gameObject.SetActive(false);
                m_NextVipIcon.SetActive(false);
            }
            m_NoVipObj.SetActive(false);
            m_VipObj.SetActive(false);

            m_CurVipLabel.gameObject.SetActive(true);
            m_CurVipLabel.text = "SVIP" + vip_lvl.ToString();
            m_CurObj.SetActive(true);

            // The mission value packs a refresh stamp above the last two digits and the bought
            // count in them. If the stamp differs from CheckRefreshTime's result, the count reads
            // 0: 123405 against 1234 gives 5, and against 1235 gives 0.
            int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneData.BuyAttendTimesMDID);
            int refreshTime = TimeCheckHelp.CheckRefreshTime(missionData, ERefreshType.DailyAtFive);
            int data = 0;
            if ((missionData / 100) != refreshTime)
                data = 0;
            else
                data = missionData % 100;
            // Kept in a field because the buy button checks it; zero or negative shows in red, and
            // at zero the click only shows a tip.
            nResidue = vVipLmt.VIPList[vip_lvl] - data;
            // A total of 3 with 3 bought gives 0, so the remaining part is wrapped in colour tags,
            // red for the number.
            if (nResidue > 0)
            {
                m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662043) + nResidue.ToString() + "/" + vVipLmt.VIPList[vip_lvl].ToString() + StrDictionary.GetClientDictionaryString(1662044);
            }
            else 
            {
                m_CurLabel.text = 
                    StrDictionary.GetClientDictionaryString(1662043) + "[" + "F93F4C" + "]" + 
                                                                      nResidue + "[" + "FBFFFF" + "]/" +
                    vVipLmt.VIPList[vip_lvl] + StrDictionary.GetClientDictionaryString(1662044);
            }

            // CountMaxList is indexed by how many buys were made today, so 2 bought reads entry 2
            // as the next cost.
            if (data != vVipLmt.VIPList[vip_lvl])
            {
                Tab_MopUpBase vMopUpBase = DataInstance<Tab_MopUpBase>.Instance.GetDataById(m_CopySceneData.BuyCostID);
                if (vMopUpBase != null)
                    m_CostLabel.text = StrDictionary.GetClientDictionaryString(24006, vMopUpBase.CountMaxList[data], m_CopySceneData.Name);
            }
            else
            {
                // Once every buy is used, the label points to the next level unless the player is
                // at the last list index or the full view was shown earlier in this call.
                if (!(vip_lvl == (vVipLmt.VIPList.Count - 1)))
                {
                    if (!m_FullVipObj.activeSelf)
                    {
                        string strNextVip = "SVIP" + nextVipLvl;
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVip);
                    }
                    else
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035);
                }
                else
                    m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035);
            }
        }
        
    }

    /// <summary>
    /// Builds the next-level line with the count in green between two dictionary strings; buyCount
    /// 4 puts a green 4 between them.
    /// </summary>
    void SetNextLabel(int buyCount)
    {
        var sb = MyStrBuilder.Get();
        sb.Append(StrDictionary.GetClientDictionaryString(1662043));
        sb.Append("[34BA45]");sb.Append(buyCount); sb.Append(StrDictionary.GetClientDictionaryString(1662044));
        string content = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_NextLabel.text = content;
    }

    /// <summary>
    /// Set by the ShenMoJiangYu path and not cleared anywhere here; the click handler checks it
    /// only when m_CopySceneData is null.
    /// </summary>
    private bool m_IsShenMoJiangYu = false;
    private int nResidue;
    /// <summary>
    /// Follows the same layout as the general handler but with fixed VIP row 32, MopUp row 18 and
    /// the ShenMoJiangYu mission value. It does not rebind widgets, so it relies on Awake having
    /// done so. If row 32 is missing, it does nothing beyond clearing m_CopySceneData.
    /// </summary>
    void InitShenMoJiangYuBuyCountUI()
    {
        m_IsShenMoJiangYu = true;
        m_CopySceneData = null;
        int vip_lvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        Tab_VIPLimit vVipLmt = DataInstance<Tab_VIPLimit>.Instance.GetDataById(32);
        if (vVipLmt != null)
        {
            if (vip_lvl <= 0)   //人物vip等级为0级
            {
                int i2 = 0;
                m_NoVipObj.SetActive(true);
                m_VipObj.SetActive(false);

                m_CurVipLabel.gameObject.SetActive(false);
                m_CurObj.SetActive(false);
                m_BuyBtn.SetActive(false);

                m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662042);

                m_FullVipObj.SetActive(false);

                for (int i = 0; i < vVipLmt.VIPList.Count; i++)
                {
                    if (vVipLmt.VIPList[i] > 0)
                    {
                        i2 = i;
                        break;
                    }
                }
                m_NextVipLabel.text = "SVIP" + i2.ToString();
                SetNextLabel(vVipLmt.VIPList[i2]);
                m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, "SVIP" + i2.ToString());
            }
            else
            {
                int fullVipLvl = vVipLmt.VIPList.Count - 3;
                int nextVipLvl = 0;

                if (vip_lvl != fullVipLvl)  //小于满级
                {
                    int full_count = vVipLmt.VIPList[MAX_VIPLVL];
                    int vip_count = vVipLmt.VIPList[vip_lvl];
                    if (vip_count == full_count)   //当vip不满级，但是vip带来次数加成为满
                    {
                        m_FullVipObj.SetActive(true);
                        m_NextVipIcon.SetActive(false);
                        m_NextVipLabel.gameObject.SetActive(false);
                        m_NextLabel.gameObject.SetActive(false);
                    }
                    else
                    {
                        for (int j = (vip_lvl - 1); j < vVipLmt.VIPList.Count; j++)
                        {
                            if (vVipLmt.VIPList[j] > vip_count)
                            {
                                nextVipLvl = j;
                                break;
                            }
                        }
                        m_FullVipObj.SetActive(false);
                        m_NextVipLabel.text = "SVIP" + nextVipLvl.ToString();
                        SetNextLabel(vVipLmt.VIPList[nextVipLvl]);
                    }
                }
                else
                {
                    m_FullVipObj.SetActive(true);
                    m_NextVipLabel.gameObject.SetActive(false);
                    m_NextLabel.gameObject.SetActive(false);
                    m_NextVipIcon.SetActive(false);
                }
                m_NoVipObj.SetActive(false);
                m_VipObj.SetActive(false);

                m_CurVipLabel.gameObject.SetActive(true);
                m_CurVipLabel.text = "SVIP" + vip_lvl.ToString();
                m_CurObj.SetActive(true);

                int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenMoJiangYuBuyCount);
                int refreshTime = TimeCheckHelp.CheckRefreshTime(missionData, ERefreshType.DailyAtFive);
                int data = 0;
                if ((missionData / 100) != refreshTime)
                    data = 0;
                else
                    data = missionData % 100;

                nResidue = vVipLmt.VIPList[vip_lvl] - data;
                if (nResidue > 0)
                {
                    m_CurLabel.text = StrDictionary.GetClientDictionaryString(1662043) + nResidue.ToString() + "/" + vVipLmt.VIPList[vip_lvl].ToString() + StrDictionary.GetClientDictionaryString(1662044);
                }
                else
                {
                    m_CurLabel.text =
                        StrDictionary.GetClientDictionaryString(1662043) + "[" + "F93F4C" + "]" +
                                                                          nResidue + "[" + "FBFFFF" + "]/" +
                        vVipLmt.VIPList[vip_lvl] + StrDictionary.GetClientDictionaryString(1662044);
                }

                if (data != vVipLmt.VIPList[vip_lvl])
                {
                    // A missing row 18 returns before the cost label is set, so it keeps its old
                    // text.
                    Tab_MopUpBase vMopUpBase = DataInstance<Tab_MopUpBase>.Instance.GetDataById(18);

                    if (vMopUpBase == null)
                        return;

                    // The cost row is looked up by the count already bought. When it exists, the
                    // label shows its price and money name; otherwise text 26804 shows with only
                    // the MopUp count.
                    Tab_ShenMoJiangYuBuyTimesCost shenMoInfo = DataInstance<Tab_ShenMoJiangYuBuyTimesCost>.Instance.GetDataById(data);
                    if (shenMoInfo != null)
                    {
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(26803, shenMoInfo.CostMoneyValue, Utils.GetMoneyName((MONEYTYPE)shenMoInfo.CostMoneyType), vMopUpBase.CountMaxList[data]);
                    }
                    else
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(26804, vMopUpBase.CountMaxList[data]);
                }
                else
                {
                    if (!(vip_lvl == (vVipLmt.VIPList.Count - 1)))
                    {
                        if (!m_FullVipObj.activeSelf)
                        {
                            string strNextVip = "SVIP" + nextVipLvl;
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24005, strNextVip);
                        }
                        else
                            m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035);
                    }
                    else
                        m_CostLabel.text = StrDictionary.GetClientDictionaryString(24035);
                }
            }
        }
    }
    #endregion


    #region 响应
    /// <summary>
    /// The general scene takes priority when m_CopySceneData is set: VIP 0 closes the panel, and a
    /// remaining count of zero shows tip 24017 instead of sending.
    /// </summary>
    public void BuyBtnOnClcik()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CopySceneData != null)
        {
            if (GameManager.gameManager.PlayerDataPool.VipLvl <= 0)
            {
                CloseBtnOnClick();
                return;
            }
            if (nResidue != 0)
            {
                CG_BuyCopySceneCout_Ask msg = new CG_BuyCopySceneCout_Ask();
                msg.CopySceneId = m_CopySceneData.Id;
                NetworkSystem.Instance.SendMessage(msg);
            }
            else 
                MessageTipManager.ShowTips(24017);  
        }
        else
        {
            // The ShenMoJiangYu request is sent without checking nResidue or VIP level here.
            if (m_IsShenMoJiangYu)
            {
                CG_ShenMoJiangYuBuyKillBossTire_Ask msg = new CG_ShenMoJiangYuBuyKillBossTire_Ask();
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
        
    }

    /// <summary>
    /// Closes the panel by its UI id rather than hiding this object.
    /// </summary>
    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(EUIID.UI_BuyCopySceneCountTip);
    }
    #endregion
}
