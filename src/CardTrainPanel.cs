/*
 * Drives the panel for training one card, reached through two events: Event_InitCardTrainInfo
 * fills the whole panel for a card id, and Event_UpdateCardTrainInfo refreshes it after a level-up
 * or a change in fragment count. Awake binds the widgets from the attribute lists by fixed index,
 * then registers both handlers. A card at level 0 shows the activation view, built from a level-up
 * row derived from the card id; an activated card shows level, combat and per-level gains from its
 * current level row. hasCount and needCount are stored while the cost item is built and are later
 * checked by the level-up button before a request is sent to the server.
 */
using UnityEngine;

public class CardTrainPanel : ComponentBase
{
    #region 成员变量
    private UICommonTitle m_title;
    private UIModel m_model;
    private GameObject m_combatObj;//战力背景
    private UIItemCtrl m_itemCtrl;
    //属性
    private UIGrid m_attrGrid;
    //等级
    private GameObject m_levelupTotalRoot;
    private GameObject m_levelupSubRoot;
    private GameObject m_maxLevelIconObj;
    //升级
    private GameObject m_levelUpBtnObj;
    private GameObject m_itemBgObj;
    //特效挂点
    private GameObject m_effectRoot;
    private GameObject m_arrow;
    private GameObject m_LvlEffectRoot;
    private GameObject m_LevelEffect;

    private GameObject m_SynthesisBtn;
    private GameObject m_CardCompoundDialog;


    private GameObject m_CardTipsPanel;

    private UILabel m_nameLabel;//卡牌名字
    private UILabel m_combatLabel; //战力数值
    private UILabel m_descLabel;//卡牌说明
    private UILabel m_attTitleLabel;//具体属性
    private UILabel m_btnLabel; //激活/升级
    private UILabel m_curLevelLabel; //当前等级
    private UILabel m_nextLevelLabel;//下级等级
    private UILabel m_maxLevelLabel;//满级label
    private UISprite m_qualityIcon;//品质图标


    private UISprite m_CardIconSprite;
    private UISprite m_QualitySpr1;
    private UISprite m_QualitySpr2;

    private GameObject m_btnEffectRoot;
    private GameObject m_btnRedPoint;


    private CardGameData m_cardGameData;

    /// <summary>
    /// -1 means no card has been shown yet; UpdateInfo accepts any card id only while this holds.
    /// </summary>
    private int m_CardID = -1;
    private int m_BitNum;
    /// <summary>
    /// Overwritten only when SetCostItemCtrl is called with showNeedCount true, so a refresh that
    /// passes false keeps the previous requirement.
    /// </summary>
    private int needCount;//当前等级升级需要的卡片数量
    /// <summary>
    /// Fragments owned, captured in SetCostItemCtrl and compared with needCount in
    /// LevelUpBtnOnClick.
    /// </summary>
    private int hasCount;

    private CombatShow m_CombatShow;
    private GameObject m_CombatTipLayerPref;

    public Games.FakeObject.FakeObject m_FakeObj;
    public UITexture m_Texture;

    private GameObject ItemEffect;
    #endregion

    public override void Awake()
    {
        // Computed once and passed to every ChangeItem call on the cost item.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6601);
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;

        SetAttributes();
        // Keeps the level-up effect hidden until SetLevelUpLabel decides whether it applies.
        m_LvlEffectRoot.SetActive(false);
        // Registers the event handlers right after the widgets are bound, so an incoming init
        // event never finds null fields.
        OnEnable();
    }

    private void SetAttributes()
    {
        // Every index below depends on the order of objects, labels, sprites and buttons in the
        // attribute lists; moving an entry there shifts the widget it binds.
        AttributeList attr = GetAttrList();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        m_title.Init(487, true, false
           , Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO
           , Garrevex.MONEYTYPE.MONEYTYPE_INVALID);


        m_model = CheckAndAddComp<UIModel>(attr.m_lstGameObj[1]);
        m_combatObj = attr.m_lstGameObj[2];
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[3]);
        m_attrGrid = attr.m_lstGameObj[4].GetAndAddComponent<UIGrid>();
        m_levelupTotalRoot = attr.m_lstGameObj[5];
        m_levelupSubRoot = attr.m_lstGameObj[6];
        m_maxLevelIconObj = attr.m_lstGameObj[7];
        m_levelUpBtnObj = attr.m_lstGameObj[8];
        m_itemBgObj = attr.m_lstGameObj[9];
        m_effectRoot = attr.m_lstGameObj[10];
        m_arrow = attr.m_lstGameObj[11];
        m_CombatTipLayerPref = attr.m_lstGameObj[12];
        m_LvlEffectRoot = attr.m_lstGameObj[13];
        m_LevelEffect = attr.m_lstGameObj[14];
        m_btnEffectRoot = attr.m_lstGameObj[15];
        m_btnRedPoint = attr.m_lstGameObj[16];
        m_Texture = attr.m_lstGameObj[17].GetComponent<UITexture>();
        ItemEffect = attr.m_lstGameObj[18];
        m_SynthesisBtn = attr.m_lstGameObj[19];
        m_CardCompoundDialog = attr.m_lstGameObj[20];
        m_CardTipsPanel = attr.m_lstGameObj[21];

        m_nameLabel = attr.m_lstLabel[0];
        m_combatLabel = attr.m_lstLabel[1];
        m_descLabel = attr.m_lstLabel[2];
        m_attTitleLabel = attr.m_lstLabel[3];
        m_btnLabel = attr.m_lstLabel[4];
        m_curLevelLabel = attr.m_lstLabel[5];
        m_nextLevelLabel = attr.m_lstLabel[6];
        m_maxLevelLabel = attr.m_lstLabel[7];

        m_qualityIcon = attr.m_lstSprite[0];
        m_CardIconSprite = attr.m_lstSprite[1];
        m_QualitySpr1 = attr.m_lstSprite[2];
        m_QualitySpr2 = attr.m_lstSprite[3];

        // Button 0 sends the activate/level-up request, button 1 opens the compound dialog, button
        // 2 opens the card tips panel.
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(SynthesisBtnClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowCardTipsPanel));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitCardTrainInfo, InitInfo);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, UpdateInfo);
        
        // Clears any leftover effects in the group that UpdateInfo uses for its level-up burst.
        EffectManager.Instance.RemoveByGroupName("CardTrainEffect");
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitCardTrainInfo, InitInfo);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, UpdateInfo);
    }

    public override void OnDestroy()
    {
        // Unregisters both handlers so no event reaches a destroyed panel, then hides the model
        // shown in the render texture.
        OnDisable();
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Stores the card id before the table lookup, so a later UpdateInfo for this id is accepted
    /// even when the lookup fails.
    /// </summary>
    private void InitInfo(int cardId)
    {
        m_CardID = cardId;
        Garrevex.Tab_ChapterCardBase cardBase = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (cardBase==null)
        {
            return;
        }

        UIManager.SetCardIcon(m_CardIconSprite, cardBase.CardIconName);
        string temStr = m_cardGameData.GetCardQualitySprite(cardBase.InitQuality);
        UIManager.SetSprite(m_QualitySpr1, temStr + "_xia");
        UIManager.SetSprite(m_QualitySpr2, temStr);

        // The model object is created lazily and reused by later calls, which only re-initialise
        // it with the new model id.
        if (m_FakeObj == null)
        {
            m_FakeObj = new Games.FakeObject.FakeObject();
        }
        m_FakeObj.initFakeObject(cardBase.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                  Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                  Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX);

        // The UITexture shows whatever the scene's model camera renders into its target texture.
        m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture.gameObject.SetActive(true);
        m_descLabel.text = cardBase.CardDesc;
        // Hides the level row; for an activated card InitCardInfo then shows it again through
        // SetLevelUpLabel, so this call must come first.
        SetQualityIcon(cardBase.InitQuality);
        // Level 0 means the card is not yet active: that branch shows base stats and the
        // activation cost instead of level data.
        bool hasActive = m_cardGameData.GetCardLevel(cardId) > 0;
        if (hasActive)
        {
            InitCardInfo(cardBase);
        }
        else
        {
            m_title.SetTitle(StrDictionary.GetClientDictionaryString(2011521));
            // % and * bind left to right, so the level-up row id is (cardId % 120000000) * 100;
            // for example 120000005 gives 5 * 100 = 500.
            int levelUplvId = cardId % 120000000 * 100;
            Garrevex.Tab_ChapterCardLevelUp cardAttrTab = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(levelUplvId);
            if (cardAttrTab == null)
            {
                return;
            }
            m_combatObj.SetActive(false);

            m_attTitleLabel.text = StrDictionary.GetClientDictionaryString(2011522);
            SetProperty(cardAttrTab, true, false);

            /////道具UI
            SetCostItemCtrl(cardBase, true, cardBase.ActiveNeedCount);

            m_btnLabel.text = StrDictionary.GetClientDictionaryString(2011516);
            SetCardNameLabel(cardBase);
        }
        // Skipped by the early returns above, so a failed lookup leaves the button effect and red
        // point unchanged.
        UpdateBtnRedPoint();
    }
    /// <summary>
    /// Shows the view for an activated card: title, combat value, level row, current stats with
    /// next-level gains, and the level-up cost from the current level row.
    /// </summary>
    private void InitCardInfo(Garrevex.Tab_ChapterCardBase vCardBase)
    {
        if (vCardBase==null)
        {
            return;
        }

        m_title.SetTitle(StrDictionary.GetClientDictionaryString(2011518));
        SetCombatLabel(m_CardID);
        m_combatObj.SetActive(true);

        m_attTitleLabel.text = StrDictionary.GetClientDictionaryString(2011519);
        SetLevelUpLabel();
        int curCardLvlId = m_cardGameData.GetCardLevelId(m_CardID);
        Garrevex.Tab_ChapterCardLevelUp cardAttrTab = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(curCardLvlId);
        if (cardAttrTab == null)
        {
            return;
        }

        bool isCardMaxLevel = m_cardGameData.IsCardMaxLevel(m_CardID);
        SetProperty(cardAttrTab, false, isCardMaxLevel);

        /////道具UI
        SetCostItemCtrl(vCardBase, true, cardAttrTab.LevelUpNeedCount);


        m_btnLabel.text = StrDictionary.GetClientDictionaryString(2011520);
        SetCardNameLabel(vCardBase);
    }
    private void SetCardNameLabel(Garrevex.Tab_ChapterCardBase vCardBase)
    {
        if (vCardBase == null)
        {
            return;
        }

        string cardName = vCardBase.CardName;
        // The "+n" suffix is level minus one, so level 1 shows "+0" and level 3 shows "+2";
        // inactive cards show the bare name.
        if (m_cardGameData.GetCardLevel(vCardBase.ID) > 0)
        {
            var strTem = MyStrBuilder.Get();
            strTem.Append(vCardBase.CardName);
            strTem.Append("+");
            strTem.Append((m_cardGameData.GetCardLevel(vCardBase.ID) - 1));
            cardName = strTem.ToString();
            MyStrBuilder.Recycle(strTem);
        }

        string pStr = m_cardGameData.GetCardNameAndQualityColor(vCardBase.InitQuality, cardName);
        m_nameLabel.text = pStr;
    }

    /// <summary>
    /// Shows the fragment item with the owned count; the required count is updated only when
    /// showNeedCount is true.
    /// </summary>
    private void SetCostItemCtrl(Garrevex.Tab_ChapterCardBase vCardBase,
         bool showNeedCount = false, int needCount = 0)
    {
        if (vCardBase == null)
        {
            return;
        }

        hasCount = m_cardGameData.GetCardCount(vCardBase.ID);
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = vCardBase.FragmentItemID;
        item.ItemCount = hasCount;

        if (showNeedCount)
        {
            this.needCount = needCount;
            m_itemCtrl.SetNeedCount(needCount);
        }

        m_itemCtrl.ChangeItem(item, m_BitNum);
        m_itemCtrl.SetBtnOnClickNoneBtn();
        m_itemCtrl.SetShowGetWay(true);
    }

    private void UpdateBtnRedPoint()
    {
        // The button effect and the red point each follow their own check on the card data.
        m_btnEffectRoot.SetActive(m_cardGameData.CanCardActive(m_CardID));
        m_btnRedPoint.SetActive(m_cardGameData.CheckCardRedPointById(m_CardID));
    }


    /// <summary>
    /// Once a card is shown, events for other card ids are ignored; with m_CardID still -1 the
    /// first event's card is adopted.
    /// </summary>
    private void UpdateInfo(int cardId, bool isLevelUp = true)
    {
        if (m_CardID != -1 && m_CardID != cardId)
        {
            return;
        }
        m_CardID = cardId;
        Garrevex.Tab_ChapterCardBase cardBase = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (cardBase == null)
        {
            return;
        }

        // A level-up rebuilds the whole activated view and plays a burst; otherwise only the
        // fragment count is refreshed, and needCount stays at its last value.
        if (isLevelUp)
        {
            InitCardInfo(cardBase);
            // Tagged with the same group that OnEnable clears, lasting 2000.
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_KaPaiPeiYang_01", m_effectRoot, 0,
                       "CardTrainEffect", 2000);

            //如果升级未满级
            if (!m_cardGameData.IsCardMaxLevel(cardId))
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", ItemEffect, 0, 
                    "SkillEffect", 1000);
            }
        }
        else
        {
            SetCostItemCtrl(cardBase);
           
        }
        UpdateBtnRedPoint();
    }

    
    public void SetCombatLabel(int m_cardId)
    {
        int ret = m_cardGameData.GetCardCombatByID(m_cardId);
        m_combatLabel.text = ret.ToString();

    }
   
    
    private void SetQualityIcon(int level)
    {
        m_levelupTotalRoot.SetActive(false);
        m_qualityIcon.gameObject.SetActive(true);
        // level indexes the static name array directly, so it must lie within that array's bounds.
        m_qualityIcon.spriteName = CardGameData.m_qualityIconResName[level];
    }

    
    /// <summary>
    /// Max level hides the arrow, next-level label, cost item, level-up and compound buttons and
    /// shows the max icon; otherwise it fills the level line with current and current + 1 and shows
    /// them again.
    /// </summary>
    private void SetLevelUpLabel(bool isInit = false)
    {
        Garrevex.Tab_ChapterCardBase cardBase = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(m_CardID);
        if (cardBase == null)
        {
            return;
        }
        m_levelupTotalRoot.SetActive(true);
        int curLvl = m_cardGameData.GetCardLevel(m_CardID);

        if (m_cardGameData.IsCardMaxLevel(m_CardID))
        {
            m_curLevelLabel.text = curLvl.ToString();
            m_arrow.SetActive(false);
            m_nextLevelLabel.gameObject.SetActive(false);
            m_maxLevelIconObj.SetActive(true);
            m_itemCtrl.gameObject.SetActive(false);
            m_levelUpBtnObj.SetActive(false);
            m_itemBgObj.SetActive(false);
            m_SynthesisBtn.SetActive(false);
        }
        else
        {
            WingPropertyLine attributeLine = CheckAndAddComp<WingPropertyLine>(m_levelupSubRoot);
            string levelTxt = StrDictionary.GetClientDictionaryString(1663117);
            attributeLine.Init(levelTxt, curLvl.ToString(),
                  (curLvl + 1).ToString(), true);
            m_levelupSubRoot.SetActive(true);
            m_arrow.SetActive(true);
            m_nextLevelLabel.gameObject.SetActive(true);
            m_itemCtrl.gameObject.SetActive(true);
            m_maxLevelIconObj.SetActive(false);
            m_levelUpBtnObj.SetActive(true);
            m_itemBgObj.SetActive(true);
            m_SynthesisBtn.SetActive(true);
        }
        m_LvlEffectRoot.SetActive(false);
        // Every call in this class uses the default, so the level effect ends up visible exactly
        // when the arrow is, that is when the card is below max level.
        if (!isInit)
        {
            m_LvlEffectRoot.SetActive(m_arrow.activeSelf);
        }
    }
    
    /// <summary>
    /// Fills grid child i from table entry i, so the grid needs at least as many children as
    /// AttrTypeList has entries; entries with id -1 hide their line.
    /// </summary>
    private void SetProperty(Garrevex.Tab_ChapterCardLevelUp vCurCardAttrTab, bool isActive,
       bool isMaxLevel, bool isInit = false)
    {
        WingPropertyLine line;
        string attrTxt = string.Empty, str1 = string.Empty, str2 = string.Empty;
        int attrId;
        int attrValue1;
        int attrValue2;

        for (int i = 0; i < vCurCardAttrTab.AttrTypeList.Count; i++)
        {
            attrId = vCurCardAttrTab.AttrTypeList[i];
            attrValue1 = vCurCardAttrTab.AttrValueList[i];
            attrTxt = string.Empty;
            str1 = string.Empty;
            
            str2 = string.Empty;
            line = CheckAndAddComp<WingPropertyLine>(m_attrGrid.transform.GetChild(i).gameObject);
            if (attrId == -1)
            {
                line.gameObject.SetActive(false);
                continue;
            }
            // The activation view shows only the base value (str2 null means no gain column); the
            // activated view adds the per-level gain for levels above Qualitymin.
            if (isActive)
            {
                attrTxt = UIManager.GetAttrNameById(attrId);
                str1 = UIManager.GetAttrValueTxt(attrValue1, (Garrevex.EPropertyType)attrId);
                str2 = null;
            }
            else
            {
                attrTxt = UIManager.GetAttrNameById(attrId);
                int lvl = m_cardGameData.GetCardLevel(vCurCardAttrTab.CardID);

                // For example base 100, gain 10, level 3 and Qualitymin 1 show 100 + 10 * 2 = 120,
                // and below max level the next column shows "+10".
                attrValue2 = vCurCardAttrTab.AttrValueIncList[i] * (lvl - vCurCardAttrTab.Qualitymin);
                str1 = UIManager.GetAttrValueTxt(attrValue1 + attrValue2, (Garrevex.EPropertyType)attrId);

                if (isMaxLevel)
                {
                    str2 = null;
                }
                else
                {
                    attrValue2 = vCurCardAttrTab.AttrValueIncList[i];
                    // A gain of zero or less leaves str2 empty, so no "+" text appears.
                    if (attrValue2 > 0)
                    {
                        var strTem = MyStrBuilder.Get();
                        strTem.Append("+");
                        strTem.Append(UIManager.GetAttrValueTxt(attrValue2, (Garrevex.EPropertyType)attrId));

                        string pStr = strTem.ToString();
                        MyStrBuilder.Recycle(strTem);


                        str2 = pStr;
                    }
                }
            }
            line.Init(attrTxt, str1, str2, isInit);
        }
        // Re-lays out the grid after lines have been hidden or filled.
        m_attrGrid.Reposition();
    }

    #region 按钮事件
    private void LevelUpBtnOnClick()
    {
        int curLvl = m_cardGameData.GetCardLevel(m_CardID);
       
        // Not enough fragments: shows a tip naming the fragment item in its quality colour, closed
        // with NGUI's "[-]" tag, picking the message by whether the card is already active, and
        // sends nothing.
        if (hasCount < needCount)
        {
            string qualityColorStr = Utils.GetFellowNameColor(m_itemCtrl.Item.GetCommonItemTab.Quality);

            if (curLvl > 0)
            {
                MessageTipManager.ShowTips(2011511,
                        new object[] { qualityColorStr + m_itemCtrl.Item.GetName()+ "[-]" });
            }
            else
            {
                MessageTipManager.ShowTips(2011510,
                        new object[] { qualityColorStr + m_itemCtrl.Item.GetName() + "[-]" });

            }
            return;
        }

        // Activation and level-up play different sounds; the request itself is the same.
        if (curLvl > 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23009);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23010);
        }


        // The id goes into both the list and the single field of the request; the panel is not
        // changed here.
        Garrevex.CG_Card_LevelUp_Ask sv = new Garrevex.CG_Card_LevelUp_Ask();
        sv.cardsId.Add(m_CardID);
        sv.cardId = m_CardID;
        Garrevex.NetworkSystem.Instance.SendMessage(sv);
    }

    private void SynthesisBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The pop animation is added before ProcessInit and Init; the null first argument and the
        // card id are passed through as they are.
        CardCompoundDialog cardDlg = CheckAndAddComp<CardCompoundDialog>(m_CardCompoundDialog);
        UIAnimationUtil.AddPopUIAnimation(2, cardDlg.gameObject);
        cardDlg.ProcessInit();
        cardDlg.Init(null, m_CardID);
    }

    public void ShowCardTipsPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        UIAnimationUtil.AddPopUIAnimation(2, m_CardTipsPanel.gameObject);
        // Same opening order as the compound dialog: animate the panel, then initialise it with
        // the current card id.
        CardTipsPanel cardTipPanel= CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel);
        cardTipPanel.ProcessInit();
        cardTipPanel.Init(m_CardID);
    }

    #endregion
}
