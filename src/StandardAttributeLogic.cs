/*
 * Fills the right-hand basic attribute panel of the character screen from the player data pool and
 * the main player object, and opens a world level popup on request. Awake gets the attribute list
 * and binds its labels, objects and sprites by fixed index in InitInspector. It then runs Start,
 * which writes every label through SetLabel and sets the experience slider. The world level popup
 * is loaded as a sub panel the first time it is asked for: the load callback parents it under
 * AtrBagPanel, finds its labels and shows it, and later clicks only refresh and show it again.
 * UpdateServerLevel builds the strings that ShowWorldLevelInfoShow copies into the popup, so it
 * runs just before they are written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using UnityEngine.Events;

/// <summary>
/// 基本屬性部分邏輯（人物屬性右側）
/// </summary>
public class StandardAttributeLogic : ComponentBase
{
    /// <summary>
    /// Every widget below is taken from this list by position, so each index used in InitInspector
    /// must exist in it.
    /// </summary>
    private AttributeList mAttributeLst;

    private UILabel playerName;
    private UILabel levelNum;
    private UILabel guildName;
    private UILabel currExp;
    private UILabel expLmt;

    private UISlider expSlider;
    private UILabel hpNum;
    private UILabel atk;
    private UILabel atkLabel;
    private UILabel def;
    private UILabel critNum;
    private UILabel hitNum;
    private UILabel dodgeNum;
    private UILabel playerMenpai;
    private GameObject m_worldLevelInfoPanel;
    private GameObject m_worldLevelInfoPanelPrefab;
    private UILabel m_worldLevelLabel;
    private UILabel m_expPercentLabel;
    private UILabel m_worldTips1Label;
    private UILabel m_worldTips2Label;
    private UILabel m_worldTips3Label;
    /// <summary>
    /// Cached texts written by UpdateServerLevel and copied into the popup labels by
    /// ShowWorldLevelInfoShow.
    /// </summary>
    private string m_worldLevelLabelString = "";
    private string m_expPercentLabelSting = "";

    private GameObject hpNumObj;
    private GameObject atkObj;
    private GameObject defObj;
    private GameObject critNumObj;
    private GameObject hitNumObj;
    private GameObject dodgeNumObj;

    private UISlider slider;
    private UISprite m_ChaoFanIcon;
    private UISprite m_jingJieSprite;

    private GameObject EquipExp;
    private UISprite expBg;

    private UISprite m_MenPaiIcon;

    private GameObject AtrBagPanel;
    /// <summary>
    /// Holds 611 once the world level panel has been attached; any later load result is recycled
    /// instead of being attached a second time.
    /// </summary>
    List<int> m_AlreadyLoadElement;

    String m_worldLevelTitleName;

    /// <summary>
    /// Indexed by MenPai / 10 - 1, so MenPai 10, 20, 30 and 40 map to entries 0 to 3; for example
    /// 40 / 10 - 1 = 3.
    /// </summary>
    private string[] m_professionIcons = new string[4] {
        "New_team_profession_01",
        "New_team_profession_02",
        "New_team_profession_03",
        "New_team_profession_04"
    };


    /// <summary>
    /// Values start at 1 because SetLabelNum casts label index + 1, so the order here must match
    /// the order of m_lstLabel: index 0 is PlayerName and index 11 is Menpai.
    /// </summary>
    private enum StandardLabelType
    {
        PlayerName = 1,
        LevelNum = 2,
        GuildName = 3,
        CurrExp = 4,
        ExpLmt = 5,
        HPNum = 6,
        ATK = 7,
        DEF = 8,
        CritNum = 9,
        HitNum = 10,
        DodgeNum = 11,
        Menpai = 12,
    }

    /// <summary>
    /// Moved along the experience bar by OnProgressBarValueChange.
    /// </summary>
    private GameObject effect;

    /// <summary>
    /// Text shown as the guild name when the player has none.
    /// </summary>
    private String m_Wu;


    /// <summary>
    /// Binds fields by fixed positions in the attribute list. m_lstLabel uses indexes 0 to 11,
    /// m_lstGameObj uses 0 and 7 to 19 except 18, and m_lstSprite uses 0 to 3. It also wires the
    /// rename and world level buttons. It must run only after mAttributeLst is known to be
    /// non-null.
    /// </summary>
    private void InitInspector()
    {
        m_Wu = StrDictionary.GetClientDictionaryString(1662020);

        playerName = mAttributeLst.m_lstLabel[0];
        levelNum = mAttributeLst.m_lstLabel[1];
        guildName = mAttributeLst.m_lstLabel[2];
        currExp = mAttributeLst.m_lstLabel[3];
        expLmt = mAttributeLst.m_lstLabel[4];
        hpNum = mAttributeLst.m_lstLabel[5];
        atk = mAttributeLst.m_lstLabel[6];
        def = mAttributeLst.m_lstLabel[7];
        critNum = mAttributeLst.m_lstLabel[8];
        hitNum = mAttributeLst.m_lstLabel[9];
        dodgeNum = mAttributeLst.m_lstLabel[10];
        playerMenpai = mAttributeLst.m_lstLabel[11];

        // The experience slider that SetExpSlider writes.
        slider = mAttributeLst.m_lstGameObj[0].GetComponent<UISlider>();
        atkLabel = mAttributeLst.m_lstGameObj[14].GetComponent<UILabel>();

        hpNumObj = mAttributeLst.m_lstGameObj[7];
        atkObj = mAttributeLst.m_lstGameObj[8];
        defObj = mAttributeLst.m_lstGameObj[9];
        critNumObj = mAttributeLst.m_lstGameObj[10];
        hitNumObj = mAttributeLst.m_lstGameObj[11];
        dodgeNumObj = mAttributeLst.m_lstGameObj[12];
        EquipExp = mAttributeLst.m_lstGameObj[13];
        effect = mAttributeLst.m_lstGameObj[15];

        m_ChaoFanIcon = mAttributeLst.m_lstSprite[0];
        m_jingJieSprite = mAttributeLst.m_lstSprite[1];
        expBg = mAttributeLst.m_lstSprite[2];
        m_MenPaiIcon = mAttributeLst.m_lstSprite[3];

        UIEventListener.Get(mAttributeLst.m_lstGameObj[16]).onClick = OnChangeNameBtnClick;
        UIEventListener.Get(mAttributeLst.m_lstGameObj[17]).onClick = ShowWorldLevelInfoBtnOnClick;
        AtrBagPanel = mAttributeLst.m_lstGameObj[19];

        m_worldLevelTitleName = StrDictionary.GetClientDictionaryString(2010122);
    }

    /// <summary>
    /// If the list is missing, it logs and returns before InitInspector, so no field is bound and
    /// Start never runs. Otherwise it hides the peak level icon before Start, so SetLabel's level
    /// case is what decides whether the icon appears. It then calls Start and OnEnable itself
    /// instead of waiting for them.
    /// </summary>
    public override void Awake()
    {
        mAttributeLst = GetAttrList();
        m_AlreadyLoadElement = new List<int>();
        if (mAttributeLst == null)
        {
            LogModule.ErrorLog("faild to get attribute list:" + gameObject.name);
            return;
        }
        InitInspector();
        m_ChaoFanIcon.gameObject.SetActive(false);
        Start();
        OnEnable();
    }

    private void Start()
    {
        SetLabelNum();
        // The level table is keyed by 10000 + level; for example, level 45 reads row 10045 for the
        // experience needed at that level.
        SetExpSlider(GameManager.gameManager.PlayerDataPool.AttrData.CurExp, DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + GameManager.gameManager.PlayerDataPool.AttrData.Level).Exp);
    }


    public override void OnEnable()
    {
    }

    //關閉UI
    public override void OnDisable()
    {
    }

    /// <summary>
    /// Emptying the list lets a freshly loaded world level panel be attached again.
    /// </summary>
    public override void OnDestroy()
    {
        m_AlreadyLoadElement.Clear();
        OnDisable();
    }

    //初始化界面
    private void SetLabelNum()
    {
        // Each label gets type i + 1. A label past index 11 would match no case, so its text would
        // be logged as missing and cleared.
        for (int i = 0; i < mAttributeLst.m_lstLabel.Count; i++)
        {
            SetLabel(mAttributeLst.m_lstLabel[i], (StandardLabelType)(i + 1));
        }
    }

    /// <summary>
    /// Returns silently when the realm sprite is not bound. Otherwise it makes the sprite visible
    /// if it is hidden and sets its sprite from the realm level's integer value.
    /// </summary>
    public void UpdateJingJie(eBigLevel RealmLevel = eBigLevel.LIAN_TI)
    {
        if (m_jingJieSprite == null)
        {
            return;
        }
        if (!m_jingJieSprite.gameObject.activeSelf)
        {
            m_jingJieSprite.gameObject.SetActive(true);
        }
        m_jingJieSprite.spriteName = UITool.GetJingJieSprite((int)RealmLevel);
    }

    //label賦值
    private void SetLabel(UILabel lbl, StandardLabelType type)
    {
        string lblTxt = string.Empty;
        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;

        switch (type)
        {
            case StandardLabelType.PlayerName:
                lblTxt = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;

                RealmData realmData = GameManager.gameManager.PlayerDataPool.RealmData;
                UpdateJingJie(realmData.BigLevel);
                break;

            case StandardLabelType.LevelNum:
                int curLvl = attrData.Level;

                // 巅峰玩家
                int topPlayerLevel = 350;
                // Levels above 350 are shown as an offset with the peak icon. For example, level
                // 362 shows 12 and moves the label to x 70 to clear the icon; other levels sit at
                // x 38.
                if (attrData.Level > topPlayerLevel)
                {
                    curLvl = attrData.Level - topPlayerLevel;
                    m_ChaoFanIcon.gameObject.SetActive(true);
                    lbl.transform.localPosition = new Vector3(70, -1, 0);
                }
                else
                {
                    lbl.transform.localPosition = new Vector3(38, -1, 0);
                }

                lblTxt = string.Format("{0}", curLvl);
                break;

            case StandardLabelType.Menpai:
                int menpaiObj = Singleton<ObjManager>.Instance.MainPlayer.MenPai;
                // The job table row is ChangeJobLevel + MenPai; for example, MenPai 20 with
                // ChangeJobLevel 2 reads row 22.
                int Id = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.ChangeJobLevel + menpaiObj;
                Tab_ChangeJobBase ChangeJobData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(Id);
                lblTxt = ChangeJobData.MenPaiName;
                m_MenPaiIcon.spriteName = m_professionIcons[menpaiObj / 10 - 1];
                break;

            case StandardLabelType.GuildName:
                string guildName = GameManager.gameManager.PlayerDataPool.GuildName;
                // A null or empty guild name falls back to m_Wu.
                lblTxt = (guildName != null && !guildName.Equals("")) ? guildName : m_Wu;
                break;

            case StandardLabelType.CurrExp:
                lblTxt = Utils.GetExpString(attrData.CurExp);
                break;

            case StandardLabelType.ExpLmt:
                // Uses the same 10000 + level key as Start.
                lblTxt = Utils.GetExpString(DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + attrData.Level).Exp);
                break;

            case StandardLabelType.HPNum:
                lblTxt = UIManager.GetAttrValueTxt(attrData.MaxHP, EPropertyType.EProperty_HpMax);
                SetPropertyIntroInfo(EPropertyType.EProperty_HpMax, hpNumObj, false);
                break;

            case StandardLabelType.ATK:
                // MenPai 10 and 30 label the value with attribute name 1 and the physical attack
                // intro, while 20 and 40 use name 2 and the magic attack intro. All four read the
                // same PMAttack value. Any other MenPai leaves lblTxt empty, so the error below is
                // logged and the label is cleared.
                switch (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
                {
                    case 10:      //玄霄派 (水)
                        atkLabel.text = UIManager.GetAttrNameById(1) + "：";
                        lblTxt = UIManager.GetAttrValueTxt(attrData.PMAttack, EPropertyType.EProperty_PAttack);
                        SetPropertyIntroInfo(EPropertyType.EProperty_PAttack, atkObj, false);
                        break;
                    case 20:      //紫极門（3）（火）
                        atkLabel.text = UIManager.GetAttrNameById(2) + "：";
                        lblTxt = UIManager.GetAttrValueTxt(attrData.PMAttack, EPropertyType.EProperty_MAttack);
                        SetPropertyIntroInfo(EPropertyType.EProperty_MAttack, atkObj, false);
                        break;
                    case 30:// 飛仙衛 (錘刀劍戟扇雙)
                        atkLabel.text = UIManager.GetAttrNameById(1) + "：";
                        lblTxt = UIManager.GetAttrValueTxt(attrData.PMAttack, EPropertyType.EProperty_PAttack);
                        SetPropertyIntroInfo(EPropertyType.EProperty_PAttack, atkObj, false);
                        break;
                    case 40:// 合歡宗 (幻境幻身)
                        atkLabel.text = UIManager.GetAttrNameById(2) + "：";
                        lblTxt = UIManager.GetAttrValueTxt(attrData.PMAttack, EPropertyType.EProperty_MAttack);
                        SetPropertyIntroInfo(EPropertyType.EProperty_MAttack, atkObj, false);
                        break;
                }
                break;

            case StandardLabelType.DEF:
                lblTxt = UIManager.GetAttrValueTxt(attrData.PMDefence, EPropertyType.EProperty_PMDefence);
                SetPropertyIntroInfo(EPropertyType.EProperty_PMDefence, defObj, false);
                break;

            case StandardLabelType.CritNum:
                lblTxt = UIManager.GetAttrValueTxt(attrData.Critical, EPropertyType.EProperty_Critical);
                SetPropertyIntroInfo(EPropertyType.EProperty_Critical, critNumObj, false);
                break;

            case StandardLabelType.HitNum:
                lblTxt = UIManager.GetAttrValueTxt(attrData.Hit, EPropertyType.EProperty_Hit);
                SetPropertyIntroInfo(EPropertyType.EProperty_Hit, hitNumObj, false);
                break;

            case StandardLabelType.DodgeNum:
                lblTxt = UIManager.GetAttrValueTxt(attrData.Miss, EPropertyType.EProperty_Miss);
                SetPropertyIntroInfo(EPropertyType.EProperty_Miss, dodgeNumObj, false);
                break;
        }

        // An empty result is only logged with its type; the label is still overwritten with the
        // empty text.
        if (string.IsNullOrEmpty(lblTxt))
        {
            LogModule.ErrorLog("拿不到人物屬性，請檢查代碼,StandardAttributeLogic.cs:" + type.ToString());
        }

        lbl.text = lblTxt;
        // The level text then replaces the plain number with a dictionary format string that takes
        // the number as its argument.
        if (type == StandardLabelType.LevelNum)
        {
            lbl.text = StrDictionary.GetClientDictionaryString(1672035, lblTxt);
        }
    }

    //設置滑塊的數值
    private void SetExpSlider(long nowExp, long expLmt)
    {
        // Gives the filled fraction, for example 500 / 2000 = 0.25. With 0 / 0 the division gives
        // NaN, which is turned into 0.
        float rate = (float)nowExp / expLmt;
        if (float.IsNaN(rate))
        {
            rate = 0;
        }
        slider.value = rate;
    }

    //當經驗滑塊動的時候，控制滑塊的效果的位置
    public void OnProgressBarValueChange()
    {
        // x = minWidth + (width - minWidth) * progress. For example, minWidth 20, width 420 and
        // progress 0.5 give 220, so the effect follows the filled end of EquipExp's progress bar.
        Vector3 pos = new Vector3(expBg.minWidth + (expBg.width - expBg.minWidth) * EquipExp.GetComponent<UIProgressBar>().value, 0, 0);
        effect.transform.localPosition = pos;
    }

    #region 世界等级点击问号信息
    /// <summary>
    /// Load callback for the world level sub panel. If the panel was already attached or there is
    /// no parent panel, the new instance is handed back to the asset manager. Otherwise it is
    /// marked with 611, attached and initialised.
    /// </summary>
    public void LoadWorldLevelInfoPanelOverBackCall(UnityEngine.GameObject resItem, object param1)
    {
        if (m_AlreadyLoadElement.Contains(611) || AtrBagPanel == null)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);

            return;
        }
        m_AlreadyLoadElement.Add(611);
        m_worldLevelInfoPanel = resItem;
        Transform trans = m_worldLevelInfoPanel.transform;
        // Resetting the local position, scale and rotation after reparenting places the panel at
        // the parent's origin at its designed size.
        trans.parent = AtrBagPanel.transform;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;

        InitWorldLevelInfo();
    }
    /// <summary>
    /// 展示弹框
    /// </summary>
    public void ShowWorldLevelInfoShow()
    {
        // Needs InitWorldLevelInfo to have found the labels first. It plays the open animation and
        // sound, then recomputes the texts through UpdateServerLevel before writing them, so every
        // opening shows current values.
        UIAnimationUtil.AddPopUIAnimation(AnimationTypeUI.COMMON_UI_OPEN_TYPE1, m_worldLevelInfoPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UpdateServerLevel();
        m_worldLevelLabel.text = m_worldLevelLabelString;
        m_expPercentLabel.text = m_expPercentLabelSting;
    }

    /// <summary>
    /// Finds labels by fixed child paths inside the loaded prefab and fills the two static tips and
    /// the title. Both the close and confirm buttons go to the same close handler. It ends by
    /// showing the panel for the first time.
    /// </summary>
    private void InitWorldLevelInfo()
    {
        m_worldLevelLabel = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips3/Label").GetComponent<UILabel>();
        m_expPercentLabel = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips4/Label").GetComponent<UILabel>();
        m_worldTips1Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips1").GetComponent<UILabel>();
        m_worldTips2Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips2").GetComponent<UILabel>();
        m_worldTips3Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips4/Label/ServerLevelTip").GetComponent<UILabel>();
        m_worldTips1Label.text = StrDictionary.GetClientDictionaryString(7019);
        m_worldTips2Label.text = StrDictionary.GetClientDictionaryString(7020);
        UILabel titleTxt = m_worldLevelInfoPanel.transform.Find("UICommonTitle4/Name").GetComponent<UILabel>();
        titleTxt.text = m_worldLevelTitleName;
        UIEventListener.Get(m_worldLevelInfoPanel.transform.Find("UICommonTitle4/Close").gameObject).onClick = WorldLevelInfoCloseBtnOnClick;
        UIEventListener.Get(m_worldLevelInfoPanel.transform.Find("ConfirmBtn").gameObject).onClick = WorldLevelInfoCloseBtnOnClick;

        ShowWorldLevelInfoShow();
    }

    public void ShowWorldLevelInfoBtnOnClick(GameObject go)
    {
        // The first click starts an asynchronous load that shows the panel from its callback;
        // later clicks reuse the loaded panel.
        if (m_worldLevelInfoPanel == null)
        {
            UIManager.LoadUISubPanel(UIConfig.WorldLevelInfoTips, LoadWorldLevelInfoPanelOverBackCall);
        }
        else
        {
            ShowWorldLevelInfoShow();
        }
    }

    public void WorldLevelInfoCloseBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // After the close animation, OnTweenDisappearOver only deactivates the panel, so it stays
        // loaded and the next click shows it again.
        UIAnimationUtil.CommonCloseUI(m_worldLevelInfoPanel, OnTweenDisappearOver);
    }

    #endregion

    /// <summary>
    /// 点击改名按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnChangeNameBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIConfig.RenovateNamePanel, null);
        // After opening the rename panel, it registers the character information panel with
        // UIManager's cache.
        UIManager.AddCacheUIInfo(UIConfig.CharacterInformationPanle);
    }
    
    public void OnTweenDisappearOver()
    {
        m_worldLevelInfoPanel.SetActive(false);
    }

    /// <summary>
    /// 设置属性说明提示框的信息
    /// </summary>
    /// <param name="id">属性说明表里对应属性的id</param>
    /// <param name="obj">添加提示框的对象</param>
    /// <param name="isOtherPlayer">该属性是否为其他玩家属性界面属性（其他玩家的属性界面属性不需要接受势力点的加成）</param>
    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj, bool isOtherPlayer)
    {
        // Looks up the intro row by the property type's integer value. When no row exists, the
        // object gets no intro component. Otherwise a PropertyIntroItem is obtained through
        // CheckAndAddComp and initialised with the row.
        Tab_PropertyIntro table = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (table != null)
        {
            PropertyIntroItem item = this.CheckAndAddComp<PropertyIntroItem>(obj, true);
            item.Init(table, isOtherPlayer);
        }
    }

    public void UpdateServerLevel()
    {
		// Builds the world level text as the server level followed by Utils.Ji.
		int serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        int Level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        m_worldLevelLabelString = new StringBuilder().Append(serverLevel).Append(Utils.Ji).ToString();
        int finalRate = 0;
        
        // The extra experience rate is requested only when the server level is at least 150 and
        // the player is at least 110; otherwise it shows 0%.
        if (serverLevel >= 150 && Level >= 110)
        {
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(Level, ref finalRate);
        }
        
        // Integer division by 100 turns the rate into a percent; for example, 2550 shows as 25%.
        m_expPercentLabelSting = new StringBuilder().Append(finalRate/100).Append("%").ToString();

        // Below level 110, the rate the player would get at level 110 is shown in the third tip
        // when it is positive. At 110 or above, that tip is hidden.
        if (Level < 110)
        {
            int addRate = 0;
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(110, ref addRate);
            if (addRate > 0)
            {
                if (m_worldTips3Label != null)
                {
                    m_worldTips3Label.gameObject.SetActive(true);
                }
                UIManager.SetLabel(m_worldTips3Label, StrDictionary.GetClientDictionaryString(7021, addRate/100));
            }
        }
        else
        {
            if (m_worldTips3Label != null)
            {
                m_worldTips3Label.gameObject.SetActive(false);
            }
        }
    }

}
