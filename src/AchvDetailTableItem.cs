/*
 * Drives one row of an achievement list: it shows the achievement's name, description, icon, up to
 * two rewards, point value, progress bar and completion date, and it expands or collapses when
 * selected. Init must run first with the achievement's table row, because the WELTATROData setter
 * and the click handlers all read m_ab. Setting WELTATROData applies the player's status and
 * progress, which decides whether the row shows a claim button with its highlight effect, a share
 * button, or neither. A claim click checks free bag space and then sends an award request for
 * m_ab.ID. A share click is passed to the callback given to Init.
 */
using System;
using Garrevex;
using Games.Item;
using UnityEngine;

public class AchvDetailTableItem : ComponentBase
{
    private UISprite m_unselectedBg;
    private UISprite m_selectedBg;
    private UISprite m_bottomBg;
    private UISprite m_achvIcon;
    private UILabel m_achvNameLabel;
    private UILabel m_achvContentLabel;
    private UISprite m_accomplishSign;
    private UIItemCtrl m_rewardItemCtrl_1;
    private UIItemCtrl m_rewardItemCtrl_2;
    private UILabel m_achvPointLabel;
    private GameObject m_drawBtn;
    private GameObject m_notdrawBtn;
    public GameObject m_shareBtn;
    private GameObject m_bottomContainer;
    private UISlider m_progressBar;
    private UILabel m_progressValueLabel;
    private UILabel m_progressTotalValueLabel;
    private UISprite m_progressBarSprite;
    private UILabel m_timeLabel;
    private UILabel m_progressTitleLabel;
    private GameObject m_timeContainer;
    private GameObject m_effectPoint;
    private BoxCollider m_collider;
    public Tab_AchievementBase m_ab;

    /// <summary>
    /// These are static, so every row shares the heights worked out by the most recent Awake;
    /// Selected reads them when resizing the collider.
    /// </summary>
    private static float EXPAND_HEIGHT;
    private static float SHRINK_HEIGHT;
    public static float HEIGHT_DIFF;

    private UIEventListener.VoidDelegate m_shareBtnOnClick;
    private WELTATROAchievementUnitData m_data;
    private bool m_selected;
    /// <summary>
    /// Becomes true the first time ShowDrawBtn runs, so the highlight effect is created at most
    /// once per row.
    /// </summary>
    private bool effectCreateMark = false;
    private string EFFECT_NAME_REDRAW = "WS_UI_anniutishi_01_small";
    /// <summary>
    /// Replaced in Awake by the bit mask for the quest-award tip type, and then passed to both
    /// reward slots in Init.
    /// </summary>
    private int m_achvDetailTabelItemBitNum = 1048575;
    
    public override void Awake()
    {
        SetAttributes();
        m_achvDetailTabelItemBitNum =
            Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.ITEM_TIP_QUEST_AWARD);
        // The expanded height stacks the header background, the bottom panel and an 8-unit gap.
        // HEIGHT_DIFF is the extra space one expanded row takes, with a 4-unit gap.
        EXPAND_HEIGHT = this.m_selectedBg.height + this.m_bottomBg.height + 8;
        HEIGHT_DIFF = this.m_bottomBg.height + 4;
        SHRINK_HEIGHT = this.m_selectedBg.height ;
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Each index matches a fixed slot in the prefab's attribute list, so reordering that list
        // breaks every lookup here.
        m_unselectedBg = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_bottomBg = attrList.m_lstGameObj[2].GetComponent<UISprite>();
        m_achvIcon = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        m_achvNameLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_achvContentLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_accomplishSign = attrList.m_lstGameObj[6].GetComponent<UISprite>();
        m_rewardItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[7]);
        m_rewardItemCtrl_2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[8]);
        m_achvPointLabel = attrList.m_lstGameObj[9].GetComponent<UILabel>();
        m_drawBtn = attrList.m_lstGameObj[10];
        m_shareBtn = attrList.m_lstGameObj[11];
        m_bottomContainer = attrList.m_lstGameObj[12];
        m_progressBar = attrList.m_lstGameObj[13].GetComponent<UISlider>();
        m_progressValueLabel = attrList.m_lstGameObj[14].GetComponent<UILabel>();
        m_progressBarSprite = attrList.m_lstGameObj[15].GetComponent<UISprite>();
        m_timeLabel = attrList.m_lstGameObj[16].GetComponent<UILabel>();
        m_timeContainer = attrList.m_lstGameObj[17];
        m_effectPoint = attrList.m_lstGameObj[18];
        m_collider = attrList.m_lstGameObj[19].GetComponent<BoxCollider>();
        m_notdrawBtn = attrList.m_lstGameObj[20];
        this.m_progressTotalValueLabel = attrList.m_lstGameObj[21].GetComponent<UILabel>();
        m_progressTitleLabel = attrList.m_lstGameObj[22].GetComponent<UILabel>();
        m_drawBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(DrawBtnOnClick));
        m_shareBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareBtnOnClick));
    }

    public WELTATROAchievementUnitData WELTATROData
    {
        get { return m_data; }
        // Needs Init to have set m_ab first, because SetProgress divides by m_ab.GoalNum.
        set
        {
            m_data = value;
            SetProgress(m_data.Progress);

            // Any status at or past Achieved, including Awarded, shows the completion date and
            // sign and the highlighted background.
            if (m_data.Status >= (long)EAchievementStatus.EAS_Acheived)
            {
                SetAchvedDate(m_data.AchieveTime);
                ShowAccomplishSign(true);
                this.m_selectedBg.gameObject.SetActive(true);
                this.m_unselectedBg.gameObject.SetActive(false);
                this.m_progressTitleLabel.text =
                    StrDictionary.GetClientDictionaryString(2010241);
            }
            else
            {
                m_progressTitleLabel.text =
                    StrDictionary.GetClientDictionaryString(2010242);
                this.m_selectedBg.gameObject.SetActive(false);
                this.m_unselectedBg.gameObject.SetActive(true);
            }

            if (m_ab != null)
            {
                // If the first bonus ID is not a common item, there is nothing to claim. An
                // achieved or awarded row can only be shared.
                if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ab.BonusIDList[0]) == null)
                {
                    if (m_data.Status == (long) EAchievementStatus.EAS_Acheived ||
                        m_data.Status == (long) EAchievementStatus.EAS_Awarded )
                    {
                        ShowShareBtn();
                    }
                    else
                    {
                        HideAllBtns();
                    }
                }
                else
                {
                    // With a claimable reward, Achieved offers the claim button and Awarded offers
                    // sharing. Any other status hides both buttons.
                    if (m_data.Status == (long)EAchievementStatus.EAS_Acheived)
                    {
                        ShowDrawBtn();
                    }
                    else if (m_data.Status == (long)EAchievementStatus.EAS_Awarded)
                    {
                        ShowShareBtn();
                    }
                    else
                    {
                        HideAllBtns();
                    }
                }
            }
            else
            {
                HideAllBtns();
            }

            this.m_notdrawBtn.SetActive(m_data.Status == (long) EAchievementStatus.EAS_NotAcheived);
        }
    }

    public int Index { get; set; }

    public void ShowDrawBtn()
    {
        m_drawBtn.SetActive(true);
        m_effectPoint.SetActive(true);
        if (!effectCreateMark)
        {
            effectCreateMark = true;
            System.Text.StringBuilder effectNameBuilder = new System.Text.StringBuilder();
            effectNameBuilder.Append("WSUIeffect/");
            effectNameBuilder.Append(EFFECT_NAME_REDRAW);
            // This skips creating the effect if the anchor already holds a child object, which
            // stops a second copy being attached.
            if (m_effectPoint.transform.childCount <= 0)
            {
                EffectManager.Instance.CreateEffect(effectNameBuilder.ToString(), m_effectPoint.gameObject, 0,
                    EFFECT_NAME_REDRAW);
            }
        }
        m_shareBtn.SetActive(false);
    }

    /// <summary>
    /// Clamps progress into 0..GoalNum before computing the bar fraction. For example, progress 15
    /// with GoalNum 10 becomes 10 and fills the bar to 1.0. With GoalNum 0, progress is clamped to
    /// 0, and 0/0 gives NaN, which is then turned into an empty bar.
    /// </summary>
    public void SetProgress(long progress)
    {
        if (progress < 0)
        {
            progress = 0;
        }

        if (progress > m_ab.GoalNum)
        {
            progress = m_ab.GoalNum;
        }

        float value = (float) progress/(float) m_ab.GoalNum;
        if (float.IsNaN(value))
        {
            value = 0.0f;
        }

        m_progressBar.value = value;
        System.Text.StringBuilder curValueBuilder = MyStrBuilder.Get();
        System.Text.StringBuilder totalValueBuilder = MyStrBuilder.Get();
        // Reaching the goal switches both labels to the completed colour tag. Otherwise the
        // current and total values get separate colours.
        if (progress == m_ab.GoalNum)
        {
            //已完成
            curValueBuilder.Append("[5FFFB9FF]");
            curValueBuilder.Append(progress);
            curValueBuilder.Append("/");
            totalValueBuilder.Append("[5FFFB9FF]");
            totalValueBuilder.Append(m_ab.GoalNum);
        }
        else
        {
            //未完成
            curValueBuilder.Append("[FBFFFFFF]");
            curValueBuilder.Append(progress);
            curValueBuilder.Append("/");
            totalValueBuilder.Append("[B8D7FFFF]");
            totalValueBuilder.Append(m_ab.GoalNum);
        }

        string valueContent = curValueBuilder.ToString();
        // Each builder comes from a shared pool, so it is converted to a string before being given
        // back.
        MyStrBuilder.Recycle(curValueBuilder);
        m_progressValueLabel.text = valueContent;
        string total = totalValueBuilder.ToString();
        MyStrBuilder.Recycle(totalValueBuilder);
        this.m_progressTotalValueLabel.text = total;
    }

    public void SetAchvedDate(long time)
    {
        // Multiplying by 10000 turns milliseconds into 100-nanosecond DateTime ticks, counted from
        // year 1 rather than from the Unix epoch.
        DateTime date = new DateTime(time * 10000);
        m_timeContainer.SetActive(true);
        m_timeLabel.text = date.ToString(StrDictionary.GetClientDictionaryString(2003018));
    }

    public void ShowShareBtn()
    {
        m_drawBtn.SetActive(false);
        m_effectPoint.SetActive(false);
        m_shareBtn.SetActive(true);
    }

    public bool Selected
    {
        get { return m_selected; }
        set
        {
            // Expanding shows the bottom panel and grows the click collider to EXPAND_HEIGHT, with
            // its centre moved down 36 units so it covers the panel. Collapsing restores
            // SHRINK_HEIGHT and a zero offset.
            m_selected = value;
            m_bottomContainer.SetActive(value);
            float bgHeight;
            float sizeY;
            if (value)
            {
                bgHeight = EXPAND_HEIGHT;
                sizeY = -36f;
            }
            else
            {
                bgHeight = SHRINK_HEIGHT;
                sizeY = 0.0f;
            }
            this.m_bottomBg.gameObject.SetActive(value);
            m_collider.center = new Vector3(m_collider.center.x, sizeY, 0);
            m_collider.size = new Vector3(m_collider.size.x, bgHeight, 0);
        }
    }

    public void ShowAccomplishSign(bool isShow)
    {
        m_accomplishSign.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Counts the reward entries that are items with a real ID (not -1) and are not coin or
    /// currency items. An item's type is its ID divided by 10000000 (for example 123456789 gives
    /// 12).
    /// </summary>
    public void DrawBtnOnClick()
    {
        int itemCountNeed = 0;
        for (int i = 0; i < m_ab.BonusIDList.Count; i++)
        {
            if (m_ab.BonusTypeList[i] == (int)EQuestBonusType.QBT_Item && m_ab.BonusIDList[i] != -1)
            {
                int type = m_ab.BonusIDList[i]/10000000;
                if (type != (int)EItemType.IT_CoinItem && type != (int)EItemType.IT_CurrenciesItem)//排除货币类型道具
                {
                    itemCountNeed++;
                }
            }
        }

        // The bag-space check only runs when one of the first two bonuses is an item and neither
        // of them is a coin or currency type. Both lists need at least two entries.
        if (m_ab.BonusTypeList[0] == (int)EQuestBonusType.QBT_Item || m_ab.BonusTypeList[1] == (int)EQuestBonusType.QBT_Item)
        {
            int type1 = m_ab.BonusIDList[0] / 10000000;
            int type2 = m_ab.BonusIDList[1] /10000000;
            if (type1 != (int)EItemType.IT_CoinItem && type1 != (int)EItemType.IT_CurrenciesItem
                && type2 != (int)EItemType.IT_CoinItem && type2 != (int)EItemType.IT_CurrenciesItem)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < itemCountNeed)
                {
                    MessageTipManager.ShowTips(1512);
                    return;
                }
            }
        }

        // The server decides whether the award is granted. This method only sends the request,
        // with no local state change.
        var askRequestAchievementAward = new CG_RequestAchievementAward();
        askRequestAchievementAward.Id = m_ab.ID;
        NetworkSystem.Instance.SendMessage(askRequestAchievementAward);
    }

    public void ShareBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_shareBtnOnClick != null)
        {
            // The callback receives this row's GameObject, so the listener can tell which row was
            // shared.
            m_shareBtnOnClick(this.gameObject);
        }
    }

    public void Init(int index, Tab_AchievementBase ab, UIEventListener.VoidDelegate wholeOnClick, UIEventListener.VoidDelegate shareBtnOnClick = null)
    {
        // A null row returns early and leaves the previous m_ab and labels in place.
        if (ab == null)
        {
            return;
        }
        m_selected = false;
        Index = index;
        m_ab = ab;
        m_achvNameLabel.text = ab.Name;
        m_achvContentLabel.text = StrDictionary.GetClientDictionaryString(ab.StrDictID);
        // Clicking anywhere on the row goes to the caller's handler, which is expected to control
        // the Selected state.
        UIEventListener.Get(this.gameObject).onClick = wholeOnClick;
        this.Selected = false;
        UIManager.SetSprite(m_achvIcon, ab.Icon);

        // A reward slot is shown only when its bonus ID resolves to a common item. The item is
        // marked bound when its bonus type is Item.
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(ab.BonusIDList[0]) != null)
        {
            CItem item = new CItem();
            item.ItemId = ab.BonusIDList[0];
            item.ItemCount = ab.BonusNumList[0];
            if (m_ab.BonusTypeList[0] == (int)EQuestBonusType.QBT_Item)
            {
                item.BindFlag = true;
            }
            else
            {
                item.BindFlag = false;
            }

            m_rewardItemCtrl_1.SetQualityScale(0.7f);
            m_rewardItemCtrl_1.ChangeItem(item, m_achvDetailTabelItemBitNum);
            m_rewardItemCtrl_1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_rewardItemCtrl_1.m_ItemCount.text = Utils.GetBigValueString(item.ItemCount);
            m_rewardItemCtrl_1.SetShowGetWay(false);
            m_rewardItemCtrl_1.gameObject.SetActive(true);
        }
        else
        {
            m_rewardItemCtrl_1.gameObject.SetActive(false);
        }

        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(ab.BonusIDList[1]) != null)
        {
            CItem item2 = new CItem();
            item2.ItemId = ab.BonusIDList[1];
            item2.ItemCount = ab.BonusNumList[1];
            if (m_ab.BonusTypeList[1] == (int)EQuestBonusType.QBT_Item)
            {
                item2.BindFlag = true;
            }
            else
            {
                item2.BindFlag = false;
            }

            m_rewardItemCtrl_2.SetQualityScale(0.7f);
            m_rewardItemCtrl_2.ChangeItem(item2, m_achvDetailTabelItemBitNum);
            m_rewardItemCtrl_2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_rewardItemCtrl_2.SetShowGetWay(false);
            m_rewardItemCtrl_2.gameObject.SetActive(true);
            m_rewardItemCtrl_2.m_ItemCount.text = Utils.GetBigValueString(item2.ItemCount);
        }
        else
        {
            m_rewardItemCtrl_2.gameObject.SetActive(false);
        }

        m_achvPointLabel.text = ab.AchievementPoint.ToString() ?? "";
        m_shareBtnOnClick = shareBtnOnClick;

        // Rows start with no buttons, no completion sign and no date. The WELTATROData setter
        // turns on whatever the status calls for.
        HideAllBtns();

        ShowAccomplishSign(false);
        m_timeContainer.SetActive(false);

        m_bottomBg.gameObject.SetActive(false);
    }

    /// <summary>
    /// This leaves the effect anchor turned on. Only ShowShareBtn turns the effect off.
    /// </summary>
    private void HideAllBtns()
    {
        m_shareBtn.gameObject.SetActive(false);
        m_drawBtn.gameObject.SetActive(false);
    }
}
