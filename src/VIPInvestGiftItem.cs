/*
 * Drives one entry of a VIP investment reward list: its gift icons, a day label, a red point, and
 * four buttons (get, not open, done, missed), of which each state method leaves exactly one shown.
 * Awake binds the child objects by position in the attribute list, hooks the get and not-open
 * clicks and attaches an effect to the get button. InitOpenState or InitNoOpenState then fills the
 * entry from a reward row and its index, and UpdateByGCMsg later re-chooses the buttons. Button
 * choice depends on this index's bit in InvestTags and on GetDayTags, both read live from the
 * player's VIPInvestData. A get click either sends a CG_VIPInvest_Ask claim for this index or
 * leads into buying the investment.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
using Games;

public class VIPInvestGiftItem : ComponentBase
{
    public GameObject m_GiftRoot;
    public UILabel m_ZhouQi;
    public GameObject m_GetBtn;
    public GameObject m_NoOpenBtn;
    public GameObject m_DoneBtn;
    public GameObject m_MissBtn;
    public GameObject m_TouZiTitle;
    public GameObject m_RedPoint;
    public UILabel m_DayIndex;

    /// <summary>
    /// This entry's position in the list, also the bit tested in InvestTags and the index sent when
    /// claiming. Only InitOpenState sets it.
    /// </summary>
    private int m_Index;
    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Read through the game manager on every access, so each check sees the current investment
    /// data.
    /// </summary>
    private VIPInvestData m_VIPInvestData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.VIPInvestData;
        }
    }
    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5603);

        // Fields are bound by fixed position in the attribute list, and index 8 is not read, so
        // reordering that list changes which objects these fields hold.
        List<GameObject> attrList = GetAttrList().m_lstGameObj;
        m_GiftRoot = attrList[0];
        m_ZhouQi = attrList[1].GetComponent<UILabel>();
        m_GetBtn = attrList[2];
        m_NoOpenBtn = attrList[3];
        m_DoneBtn = attrList[4];
        m_MissBtn = attrList[5];
        m_TouZiTitle = attrList[6];
        m_RedPoint = attrList[7];
        m_DayIndex = attrList[9].GetComponent<UILabel>();

        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
        UIEventListener.Get(m_NoOpenBtn).onClick = NoOpenBtnOnClick;

        EffectManager.Instance.CreateEffect(effectName, m_GetBtn, 0, effectName);

        // OnEnable is called directly, once everything above is bound.
        OnEnable();
    }

    /// <summary>
    /// A set bit in InvestTags for this index shows done. Otherwise the index is compared with
    /// GetDayTags: below it shows missed, equal shows get plus the red point, and above shows not
    /// open. Example with GetDayTags 2 and no bits set: entries 0 and 1 show missed, entry 2 shows
    /// get, and entries 3 onward show not open.
    /// </summary>
    public void InitOpenState(Tab_VIPInvestReward vData, int nIndex)
    {
        m_Index = nIndex;
        UpdateGiftList(vData);
        int nZhouQi = m_VIPInvestData.GetZhouQi();
        m_ZhouQi.text = nZhouQi.ToString();
        m_DayIndex.text = StrDictionary.GetClientDictionaryString(1662460, nIndex + 1);

        m_TouZiTitle.SetActive(false);
        m_RedPoint.SetActive(false);
        if (!BitOperator.GetBitFlag(m_VIPInvestData.InvestTags, m_Index))
        {
            int nDayTags = m_VIPInvestData.GetDayTags();
            //已过
            if (m_Index < nDayTags)
            {
                m_DoneBtn.SetActive(false);
                m_GetBtn.SetActive(false);
                m_NoOpenBtn.SetActive(false);
                m_MissBtn.SetActive(true);
            }
            //即将开始/开始
            else if (m_Index == nDayTags)
            {
                m_DoneBtn.SetActive(false);
                m_MissBtn.SetActive(false);
                m_GetBtn.SetActive(true);
                m_NoOpenBtn.SetActive(false);
                m_RedPoint.SetActive(true);
            }
            //未开始
            else if (m_Index > nDayTags)
            {
                m_DoneBtn.SetActive(false);
                m_MissBtn.SetActive(false);
                m_GetBtn.SetActive(false);
                m_NoOpenBtn.SetActive(true);
            }
        }
        else
        {
            m_MissBtn.SetActive(false);
            m_GetBtn.SetActive(false);
            m_NoOpenBtn.SetActive(false);
            m_DoneBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the title and gives only entry 0 the get button; every later entry gets not open.
    /// Neither InvestTags nor GetDayTags is consulted, and m_Index is left unchanged.
    /// </summary>
    public void InitNoOpenState(Tab_VIPInvestReward vData, int nIndex)
    {
        UpdateGiftList(vData);
        m_DayIndex.text = StrDictionary.GetClientDictionaryString(1662460, nIndex + 1);
        m_TouZiTitle.SetActive(true);
        m_DoneBtn.SetActive(false);
        m_MissBtn.SetActive(false);
        m_RedPoint.SetActive(false);
        if (nIndex == 0)
        {
            m_GetBtn.SetActive(true);
            m_NoOpenBtn.SetActive(false);
        }
        else
        {
            m_GetBtn.SetActive(false);
            m_NoOpenBtn.SetActive(true);
        }
    }

    //通知spp界面切换
    public void UpdateByGCMsg()
    {
        // Repeats InitOpenState's button choice against the current data without touching gifts,
        // labels or the title.
        m_RedPoint.SetActive(false);
        if (!BitOperator.GetBitFlag(m_VIPInvestData.InvestTags, m_Index))
        {
            int nDayTags = m_VIPInvestData.GetDayTags();
            //已过
            if (m_Index < nDayTags)
            {
                m_GetBtn.SetActive(false);
                m_NoOpenBtn.SetActive(false);
                m_DoneBtn.SetActive(false);
                m_MissBtn.SetActive(true);
            }
            //即将开始
            else if (m_Index == nDayTags)
            {
                m_MissBtn.SetActive(false);
                m_GetBtn.SetActive(true);
                m_NoOpenBtn.SetActive(false);
                m_DoneBtn.SetActive(false);
                m_RedPoint.SetActive(true);
            }
            else if (m_Index > nDayTags)
            {
                m_GetBtn.SetActive(false);
                m_NoOpenBtn.SetActive(true);
                m_DoneBtn.SetActive(false);
                m_MissBtn.SetActive(false);
            }
        }
        else
        {
            m_MissBtn.SetActive(false);
            m_GetBtn.SetActive(false);
            m_NoOpenBtn.SetActive(false);
            m_DoneBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Gift slots are filled only when GiftIDList has exactly one entry per child of m_GiftRoot;
    /// otherwise every slot is left as it was. An id of -1 hides its slot. The item class picks the
    /// controller added through CheckAndAddComp, and the listed common classes get a bound CItem
    /// whose count is taken from GiftNumList at the same index. Classes not listed leave the slot
    /// active but unchanged.
    /// </summary>
    private void UpdateGiftList(Tab_VIPInvestReward vData)
    {
        if (vData.GiftIDList.Count == m_GiftRoot.transform.childCount)
        {
            for (int i = 0; i < vData.GiftIDList.Count; ++i)
            {
                int nItemId = vData.GiftIDList[i];
                if (nItemId != -1)
                {
                    m_GiftRoot.transform.GetChild(i).gameObject.SetActive(true);
                    EItemClass itemClass = ItemTool.GetItemClass(nItemId);
                    switch (itemClass)
                    {
                        case EItemClass.EItem_ShenShou:
                            CheckAndAddComp<ShenShouItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject).SetItem(nItemId);
                            break;
                        case EItemClass.EItem_ShenWangEquip:
                            CheckAndAddComp<ZhanJiaItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject).SetItem(nItemId);
                            break;
                        case EItemClass.EItem_CommonItem:
                        case EItemClass.EItem_Equip:
                        case EItemClass.EItem_Card:
                        case EItemClass.EItem_Title:
                        case EItemClass.EItem_Pose:
                        case EItemClass.EItem_Rune:
                        case EItemClass.EItem_JuHun:
                            {
                                UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject);
                                CItem cItem = new CItem();
                                cItem.ItemId = nItemId;
                                cItem.ItemCount = vData.GiftNumList[i];
                                cItem.ItemShowGetPath = false;
                                cItem.BindFlag = true;
                                uIItemCtrl.ChangeItem(cItem, m_BitNum);
                                uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                                break;
                            }
                        default:
                            break;
                    }
                }
                else
                {
                    m_GiftRoot.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// When IsHaveVIPInvest is true, this sends OptType 1 with this entry's index. Otherwise, VIP
    /// level 4 or more opens a confirm box whose OK runs MakeSureInvest, and lower levels only play
    /// a sound and show a tip.
    /// </summary>
    public void GetBtnOnClick(GameObject vObj)
    {
        if (m_VIPInvestData.IsHaveVIPInvest())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            CG_VIPInvest_Ask send = new CG_VIPInvest_Ask();
            send.OptType = 1;
            send.Index = m_Index;
            NetworkSystem.Instance.SendMessage(send);
        }
        else
        {
            if(GameManager.gameManager.PlayerDataPool.VipLvl >= 4)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(9301, 300), null, MakeSureInvest);
            }
            else
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                MessageTipManager.ShowTips(1662468);
            }
        }
    }

    void MakeSureInvest()
    {
        // This must match the 300 passed to the confirm text in GetBtnOnClick. With too little
        // yuanbao, UI 281 opens and no request is sent.
        int costYB = 300;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= costYB)
        {
            CG_VIPInvest_Ask send = new CG_VIPInvest_Ask();
            send.OptType = 0;
            send.VIPInvestType = 0;
            NetworkSystem.Instance.SendMessage(send);
        }
        else
        {
            UIManager.ShowUI(281);
        }
    }

    /// <summary>
    /// Always plays the click sound. With no investment one tip is shown; with an investment and
    /// this index's bit clear, an index before GetDayTags gets one tip and an index after it gets
    /// another. An index equal to GetDayTags, or one with its bit set, shows nothing.
    /// </summary>
    public void NoOpenBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (m_VIPInvestData.IsHaveVIPInvest())
        {
            if (!BitOperator.GetBitFlag(m_VIPInvestData.InvestTags, m_Index))
            {
                int nDayTags = m_VIPInvestData.GetDayTags();
                //已过
                if (m_Index < nDayTags)
                {
                    MessageTipManager.ShowTips(1662463);
                }
                else if (m_Index > nDayTags)
                {
                    MessageTipManager.ShowTips(1662464);
                }
            }
        }
        else
        {
            MessageTipManager.ShowTips(1662465);
        }
    }
}
