/*
 * Shows one card in a grid cell: its name with a level suffix, quality sprites and frame, progress
 * toward the next level, combat value, red point, and a dark tint at level 0. Init fills the cell
 * for the card list, InitForJiBan fills it for a JiBan table entry, and InitNullItem blanks or
 * restores a reused cell. A listener on Event_CardItemInfoUpdate rebuilds the cell through
 * whichever initializer applies, using the ids kept in fields. Clicking opens UI 487, and its
 * callback fires Event_InitCardTrainInfo with the card id.
 */
using Garrevex;
using System.Text;
using UnityEngine;


public class CardItem : ComponentBase
{
    UIModel m_cardModel;
    GameObject m_notOwnedIcon;

    GameObject m_redPoint;

    GameObject m_countBar;
    GameObject m_maxLvlObj;

    UILabel m_combatLabel;
    UISlider m_progressBarSp;

    UISprite m_CardIconSprite;
    UISprite m_QualitySpr1;

    UISprite m_QualitySpr2;

    // 牌框
    UISprite m_CardKuang;

    private int m_cardId;
    private CardGameData m_cardGameData;
    /// <summary>
    /// Once InitForJiBan sets this, nothing here resets it, so UpdateCardInfo keeps rebuilding this
    /// cell as a JiBan item.
    /// </summary>
    private bool isJiBanItem;
    private int m_jiBanQualityLvl;
    private int m_jiBanId;
    /// <summary>
    /// Registers the update listener by calling OnEnable directly; OnDestroy removes it through
    /// OnDisable.
    /// </summary>
    public override void Awake()
    {
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Index 4 of the prefab's object list is optional. When it is missing, m_maxLvlObj stays null
    /// and SetCardLabelCount skips it.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList listPrepeb = GetAttrList();
        m_cardModel = CheckAndAddComp<UIModel>(listPrepeb.m_lstGameObj[0]);
        m_notOwnedIcon = listPrepeb.m_lstGameObj[1];
        m_redPoint = listPrepeb.m_lstGameObj[2];
        m_countBar = listPrepeb.m_lstGameObj[3];
        if (listPrepeb.m_lstGameObj.Count >= 5)
        {
            m_maxLvlObj = listPrepeb.m_lstGameObj[4];
        }

        m_combatLabel = listPrepeb.m_lstLabel[0];
        m_progressBarSp = listPrepeb.m_lstGameObj[3].GetComponent<UISlider>();

        m_CardIconSprite = listPrepeb.m_lstSprite[0];
        m_QualitySpr1 = listPrepeb.m_lstSprite[1];
        m_QualitySpr2 = listPrepeb.m_lstSprite[2];
        m_CardKuang = listPrepeb.m_lstSprite[3];

        listPrepeb.m_lstUIButton[0].onClick.Add(new EventDelegate(CardBtnOnClick));
    }

    public void Init(int cardId)
    {
        // A cell reused from a blank slot in CardListPanel has its children hidden and its
        // collider off, so this restores them first.
        InitNullItem(false, 0);
        m_cardId = cardId;
        // The count bar is set before the table lookup, so it is filled even when the card has no
        // Tab_ChapterCardBase row; in that case nothing else changes.
        SetCardLabelCount(m_cardGameData.GetCardCount(cardId));

        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);

        if (null == vCardBase)
        {
            return;
        }

        SetCardLabelName(vCardBase.CardName);
        SetQualityFrame(m_cardGameData.GetCardQuality(cardId));

        int cardLvl = m_cardGameData.GetCardLevel(cardId);


        // Level 0 gets the dark mask and no combat label, and any higher level shows the combat
        // value.
        ShowNoneCountCardMask(cardLvl == 0);

        ShowCombatLabel(cardLvl > 0);

        CreateUIModel(vCardBase);
        SetRedPoint();
    }

    private void CreateUIModel( Tab_ChapterCardBase vCardBase, bool excuteAnimUpdate = true)
    {
        if (null == vCardBase)
        {
            return;
        }

        // Only sprites change here, and m_cardModel is not touched. The first quality sprite uses
        // the base name with _xia appended, and the second uses the base name itself.
        UIManager.SetCardIcon(m_CardIconSprite, vCardBase.CardIconName, 0);

        string qualitySpriteStr = m_cardGameData.GetCardQualitySprite(vCardBase.InitQuality);
        UIManager.SetSprite(m_QualitySpr1, qualitySpriteStr + "_xia");
        UIManager.SetSprite(m_QualitySpr2, qualitySpriteStr);
    }

    public void InitNullItem(bool isNull, int index=0)
    {
        // Blanking hides every child and disables the BoxCollider so the cell ignores clicks.
        // Restoring shows every child except WholeMask and enables the collider, so the GameObject
        // needs a BoxCollider.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (isNull)
            {
                child.gameObject.SetActive(false);
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
				if (child.gameObject.name != "WholeMask")
				{
					child.gameObject.SetActive(true);
				}

                gameObject.GetComponent<BoxCollider>().enabled = true;
            }

        }
    }

    public void UpdateCardInfo(int cardId)
    {
        // Only the cell whose card id matches reacts. In JiBan mode it is rebuilt with the stored
        // quality level and JiBan id.
        if(m_cardId == cardId)
        {
            if (isJiBanItem)
            {
                InitForJiBan(cardId, m_jiBanQualityLvl, m_jiBanId);
                return;
            }
            else
            {
                Init(m_cardId);
                return;
            }
        }
    }

    public void InitForJiBan(int cardId, int qualityLevel, int jiBanId)
    {
        m_cardId = cardId;
        isJiBanItem = true;
        m_jiBanQualityLvl = qualityLevel;
        m_jiBanId = jiBanId;

        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);

        if (null == vCardBase)
        {
            return;
        }

        SetCardLabelName(vCardBase.CardName);
        SetQualityFrame(m_cardGameData.GetCardQuality(cardId));

        CreateUIModel(vCardBase, false);

        // JiBan cells hide the count bar and combat label, show the initial-quality tag, and
        // notify the JiBan table through Event_UpdateJiBanTableItemBtn with the JiBan id. Unlike
        // Init, this path neither sets the red point nor calls InitNullItem.
        transform.Find("CountBar").gameObject.SetActive(false);
        m_combatLabel.gameObject.SetActive(false);

        ShowNoneCountCardMask(m_cardGameData.GetCardLevel(cardId)==0);

        SetQualityTag(cardId);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanTableItemBtn, m_jiBanId);
    }

    public void SetRedPoint()
    {
        bool isRedPointShow = m_cardGameData.CheckCardRedPointById(m_cardId);
        m_redPoint.SetActive(isRedPointShow);
    }


    public void SetQualityTag(int cardId)
    {
        Transform qualitySpTr = transform.Find("QualitySp");
        if (null == qualitySpTr)
        {
            return;
        }

        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (null == vCardBase)
        {
            return;
        }

        int initQualityLevel = vCardBase.InitQuality;
        qualitySpTr.GetComponent<UISprite>().spriteName = CardGameData.m_qualityLevelResName[initQualityLevel];
    }

    public void SetCardLabelCount(int value)
    {
        // At max level the count bar is hidden and, if present, the max-level object is shown;
        // nothing else is computed.
        bool isMaxLevel = m_cardGameData.IsCardMaxLevel(m_cardId);

        if (m_maxLvlObj != null)
        {
            m_maxLvlObj.SetActive(isMaxLevel);
        }
        m_countBar.SetActive(!isMaxLevel);

        if (!isMaxLevel)
        {
            byte cardLvl = m_cardGameData.GetCardLevel(m_cardId);
            // Above level 0 the needed count comes from the level-up row for the current level; at
            // level 0 it is the activation count from the base row. A missing row leaves it at 0.
            int toBeUseUpCount = 0;
            if (cardLvl > 0)
            {
                int cardLevelUpId = m_cardGameData.GetCardLevelId(m_cardId);
                Tab_ChapterCardLevelUp tabCardLevelUp = DataInstance<Tab_ChapterCardLevelUp>.Instance.GetDataById(cardLevelUpId);
                if (tabCardLevelUp != null)
                {
                    toBeUseUpCount = tabCardLevelUp.LevelUpNeedCount;
                }
            }
            else
            {
                var vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(m_cardId);
                if (vCardBase != null)
                {
                    toBeUseUpCount = vCardBase.ActiveNeedCount;
                }
            }

            // Uses a pooled StringBuilder, which goes back through Recycle once the string is
            // taken.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(value);
            sb.Append("/");
            sb.Append(toBeUseUpCount);
            string v = sb.ToString();
            MyStrBuilder.Recycle(sb);

            transform.Find("CountBar").GetComponent<UILabel>().text = v;

            // The label keeps the raw count but the bar is capped: 7 owned of 5 needed shows 7/5
            // with the bar full at 1.0.
            if (value > toBeUseUpCount)
            {
                value = toBeUseUpCount;
            }

            var progress = (float)value / toBeUseUpCount;

            m_progressBarSp.value = progress;
        }
    }

    private void SetCardLabelName(string value)
    {
        UILabel label = transform.Find("NameLabel").GetComponent<UILabel>();

        int cardLvl = m_cardGameData.GetCardLevel(m_cardId);
        string cardName = value;
        // The suffix is one lower than the level: level 1 gives Name+0 and level 3 gives Name+2,
        // while level 0 has no suffix.
        if (cardLvl > 0)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(value);
            sb.Append("+");
            sb.Append(cardLvl - 1);
            cardName = sb.ToString();
            MyStrBuilder.Recycle(sb);
        }

        string clr = m_cardGameData.GetCardNameAndQualityColor((int)m_cardGameData.GetCardQuality(m_cardId), cardName);
        label.text = clr;
    }

    public void ShowNoneCountCardMask(bool isShow)
    {
        m_notOwnedIcon.SetActive(isShow);

        if (isShow)
        {
            Color color = Utils.GetColorByString("000000");
            m_CardIconSprite.color = color;
            m_QualitySpr1.color = color;
            m_QualitySpr2.color = color;
            m_CardKuang.color = color;
        }
        else
        {
            Color color = Utils.GetColorByString("FFFFFF");
            m_CardIconSprite.color = color;
            m_QualitySpr1.color = color;
            m_QualitySpr2.color = color;
            m_CardKuang.color = color;
        }
    }

    public void ShowNoneAchieveCardQualityMask(int m_lvl, int needLvl)
    {
        // Shown while m_lvl - 1 is below needLvl. With m_lvl 3 and needLvl 3, 2 < 3, so it is
        // shown; with m_lvl 4, 3 < 3 is false, so it is hidden.
        bool isShow = (m_lvl - 1 < needLvl);
        m_notOwnedIcon.SetActive(isShow);
    }

    public void ShowCombatLabel(bool isShow)
    {
        m_combatLabel.gameObject.SetActive(isShow);
        if (isShow)
        {
            int combat = m_cardGameData.GetCardCombatByID(m_cardId);
            m_combatLabel.text = combat.ToString();
        }
    }

    public void SetQualityFrame(CardGameData.eCardQuanlity quality)
    {
        transform.Find("QuanlityFrame").GetComponent<UISprite>().spriteName = CardGameData.GetQualityFrameName((int)quality);
    }

    public void SendInfo(bool bSucc, object[] param)
    {
        // Callback for ShowUI. It ignores bSucc and param and fires the event with this cell's
        // card id.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_InitCardTrainInfo, m_cardId);
    }

    public void CardBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        UIManager.ShowUI(487, SendInfo);
    }
}
