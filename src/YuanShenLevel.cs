/*
 * Drives one tab page that shows the player's level, experience, per-level attributes, stage,
 * combat value and a rendered player model. It reads the level from the player data pool, looks up
 * that level's row and the next level's row in the level table, and fills the widgets from them.
 * Awake wires the widgets in a fixed index order, registers the event handlers, builds the model
 * and then runs a first refresh with isInit true. OldLevel is set only by UpdateHuaShenData, and
 * every Update method and CanLevelUp read it, so they must run after that refresh. The level-up
 * button checks experience locally and sends a request. When Event_UpdateHuaShenInfo arrives with
 * false, the refresh also plays the level-up effect.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class YuanShenLevel : ComponentBase
{
    private GameObject m_EffectRoot;
    private UIProgressBar m_ExpBar;
    private GameObject m_AttrRoot;
    private GameObject m_MaxLevel;
    private UILabel m_ExpHintLabel;
    private UILabel m_ExpValue;
    private UILabel m_ExpDescribe;
    private UILabel m_ExpStep;
    private UILabel m_ExpLevel;
    private UITexture m_PlayerTexture;
    private UISprite m_Step;

    private UILabel[] AttrIds;
    private UILabel[] AttrValues;
    private UILabel[] NextValues;
    private GameObject[] AttrEffects;

    private FakeObject m_FakeObj;
    private CombatShow m_CombatShow;
    private GameObject m_ShowHuaShenExpBtn;
    private GameObject m_RedPoint;
    private GameObject m_ExpBarEffect;
    /// <summary>
    /// Base model id. InitModel offsets it by MenPai / 10 - 1. For example, MenPai 30 gives 14101 +
    /// 3 - 1 = 14103, or 14113 when Sex is 2.
    /// </summary>
    private const int ModelID = 14101;

    private GameObject m_UpLvlBtn;
    private GameObject m_UpLvlEffect;
    /// <summary>
    /// Level read by the last UpdateHuaShenData call. The table lookups in UpdateAttr,
    /// UpdateExpBar, UpdateJie and CanLevelUp all use it.
    /// </summary>
    int OldLevel;
    /// <summary>
    /// Highest stage shown so far. It starts at 0, so the first UpdateJie with a stage of 1 or more
    /// sets the label and sprite.
    /// </summary>
    int OldJie;

    /// <summary>
    /// Read from the data pool on every access and may be null. UpdateHuaShenData and CanLevelUp
    /// check for that.
    /// </summary>
    private YuanShenData PlayerYuanShenData
    {
        get { return GameManager.gameManager.PlayerDataPool.YuanShenData; }
    }

    /// <summary>
    /// InitInspector must come first, because OnEnable's InitModel needs m_FakeObj and InitData
    /// uses the widgets it assigns.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitData();
        UpdateHuaShenData(true);
    }

    /// <summary>
    /// Maps the prefab's attribute-list entries by fixed index, so reordering those lists in the
    /// prefab breaks the mapping. Object slot 6 is optional: it is a template that is cloned under
    /// the effect root and kept hidden until ShowEffect.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrListAdd = GetAttrList();
        var m_lstGameObj = attrListAdd.m_lstGameObj;
        var m_lstLabel = attrListAdd.m_lstLabel;
        var m_lstUIButton = attrListAdd.m_lstUIButton;
        m_EffectRoot = m_lstGameObj[0];
        m_ShowHuaShenExpBtn = m_lstGameObj[1];
        m_ExpBar = m_lstGameObj[2].GetComponent<UIProgressBar>();
        m_AttrRoot = m_lstGameObj[3];
        m_MaxLevel = m_lstGameObj[4];
        m_CombatShow = CheckAndAddComp<CombatShow>(m_lstGameObj[5]);
        if (m_lstGameObj[6] != null)
        {
             m_UpLvlEffect = GameObject.Instantiate(m_lstGameObj[6], m_EffectRoot.transform);
            m_UpLvlEffect.SetActive(false);
        }

        m_ExpHintLabel = m_lstLabel[0];
        m_ExpValue = m_lstLabel[1];
        m_ExpDescribe = m_lstLabel[2];
        m_ExpStep = m_lstLabel[3];
        m_ExpLevel = m_lstLabel[4];
        m_Step = attrListAdd.m_lstSprite[0];
        m_PlayerTexture = attrListAdd.m_lstTexture[0].GetComponent<UITexture>();
        // Button slot 1 is the level-up button. Its child named "RedPoint" becomes m_RedPoint, and
        // button slot 2 opens the world-level UI.
        m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickLevelUpBtn));
        m_UpLvlBtn= m_lstUIButton[1].gameObject;
        m_RedPoint= m_UpLvlBtn.transform.Find("RedPoint").gameObject;
        m_ShowHuaShenExpBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowHuaShenExpBtn));
        // Shows the fake-object camera's render texture in the UITexture, which is where the model
        // created in RDTEX mode appears.
        m_PlayerTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_lstUIButton[2].onClick.Add(new EventDelegate(OnWorldLevelBtnClick));

        // Five attribute rows. m_AttrRoot needs at least five children, each holding AttrId,
        // AttrValue, NextValue and EffectParent.
        AttrIds = new UILabel[5];
        AttrValues = new UILabel[5];
        NextValues=new UILabel[5];
        AttrEffects = new GameObject[5];
        for (int index = 0; index < AttrIds.Length; index++)
        {
            AttrIds[index] = m_AttrRoot.transform.GetChild(index).Find("AttrId").GetComponent<UILabel>();
            AttrValues[index] = m_AttrRoot.transform.GetChild(index).Find("AttrValue").GetComponent<UILabel>();
            NextValues[index] = m_AttrRoot.transform.GetChild(index).Find("NextValue").GetComponent<UILabel>();
            AttrEffects[index] = m_AttrRoot.transform.GetChild(index).Find("EffectParent").gameObject;
            AttrEffects[index].SetActive(false);
        }

        // Created here so that InitModel, reached from OnEnable, has an instance. After OnDestroy
        // sets it to null, InitModel returns early.
        m_FakeObj = new FakeObject();
    }


    /// <summary>
    /// Registers both handlers and then creates or re-shows the model. OnDisable undoes the
    /// registration and hides the level-up effect.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateHuaShenInfo, UpdateHuaShenData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpLabel, this.UpdateExpBar);
        
        InitModel();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateHuaShenInfo, UpdateHuaShenData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpLabel, this.UpdateExpBar);
        OnHide();
    }

    public override void Update()
    {
    }

    public void OnShow()
    {
    }

    public void OnHide()
    {
        if (m_UpLvlEffect != null)
        {
            m_UpLvlEffect.SetActive(false);
        }
    }

    /// <summary>
    /// The first call builds the model from the computed id. Later calls, once FakeObjectById
    /// exists, only show it again.
    /// </summary>
    public void InitModel()
    {
        if (m_FakeObj == null)
        {
            return;
        }

        if (m_FakeObj.FakeObjectById == null)
        {
            int menPaiId = ModelID + GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;

            // Only MenPai values with tens digit 3 or 4 take the extra offset of 10 when Sex is 2.
            if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 3 ||
                GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 4)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
                {
                    menPaiId += 10;
                }
            }
            m_FakeObj.initFakeObject(menPaiId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null,
                -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// Syncs the toggle's check sprite with the stored preference and sets the hint text.
    /// </summary>
    private void InitData()
    {
        if (PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_ShowHuaShenExpBtn.transform.Find("Sprite").gameObject.SetActive(true);
        }
        else
        {
            m_ShowHuaShenExpBtn.transform.Find("Sprite").gameObject.SetActive(false);
        }

        m_ExpHintLabel.text = StrDictionary.GetClientDictionaryString(194005);
    }

    /// <summary>
    /// Full refresh. The combat value is the sum of attribute value × ratio from the power table.
    /// For example, values 100 and 50 with ratios 2 and 3 give 350, which the cast to long
    /// truncates. After that the attributes, experience bar, stage and red point are refreshed in
    /// order, and the effect plays only when isInit is false.
    /// </summary>
    private void UpdateHuaShenData(bool isInit)
    {
        if (PlayerYuanShenData == null)
        {
            return;
        }

        OldLevel = this.PlayerYuanShenData.YuanShenLevel;
        var levelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel);
        if (levelCfg == null)
        {
            return;
        }

        float CombatValue = 0;
        for (int i = 0; i < levelCfg.AttrIdList.Count; i++)
        {
            // Stops at the first non-positive value, so later entries are not counted even if they
            // are positive. UpdateAttr instead skips such entries one by one.
            if (levelCfg.AttrValueList[i] <= 0)
            {
                break;
            }
            var TempValue = levelCfg.AttrValueList[i];
            var attrRate = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(levelCfg.AttrIdList[i]).Ratio;
            CombatValue += TempValue * attrRate;
        }

        if (m_CombatShow != null)
        {
            this.m_CombatShow.SetCombat((long)CombatValue);
        }

        UpdateAttr();
        UpdateExpBar();
        UpdateJie(isInit);
        UpdateRedPoint();
        if (!isInit)
        {
            ShowEffect();

        }
    }

    /// <summary>
    /// Hides every row and every next-value label first, so rows from a previous level do not
    /// linger. A row is shown again only when its value is above 0. The next-level delta is the
    /// next row's value minus the current one: 100 and 120 give "+20". At the top level there is no
    /// next row, so the deltas stay hidden.
    /// </summary>
    public void UpdateAttr()
    {
        
        for(int i=0;i<m_AttrRoot.transform.childCount;i++)
        {
            NextValues[i].gameObject.SetActive(false);
            m_AttrRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
         var levelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel);
        if (levelCfg == null)
        {
            return;
        }
        for (int i = 0; i < levelCfg.AttrIdList.Count; i++)
        {
            if (levelCfg.AttrValueList[i] > 0)
            {
                m_AttrRoot.transform.GetChild(i).gameObject.SetActive(true);
                AttrIds[i].text = StrDictionary.GetClientDictionaryString(levelCfg.AttrIdList[i]);
                AttrValues[i].text = levelCfg.AttrValueList[i].ToString();
                

            }
        }

        var nextcfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel + 1);
        if(nextcfg!=null)
        {
            for (int i = 0; i < nextcfg.AttrIdList.Count; i++)
            {
            NextValues[i].gameObject.SetActive(true);
               NextValues[i].text = "+" + (nextcfg.AttrValueList[i] - levelCfg.AttrValueList[i]).ToString();
            }
        }

    }

    /// <summary>
    /// Fill ratio is the current experience divided by the row's Exp, clamped to 0..1. For example,
    /// 300 of 1000 gives 0.3, and 1500 of 1000 gives 1.
    /// </summary>
    public void UpdateExpBar()
    {
        var CurLevelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel);
        if (CurLevelCfg == null)
        {
            return;
        }

        var maxNum = CurLevelCfg.Exp;
        long curNum = PlayerYuanShenData.YuanShenExp;
        var t = ((float)curNum / maxNum);
        t = Mathf.Clamp01(t);
        m_ExpBar.Set(t, true);

        m_ExpValue.text = Utils.GetHpString(curNum, true) + "/" + Utils.GetHpString(maxNum, true);
        m_ExpLevel.text = PlayerYuanShenData.YuanShenLevel.ToString();

        // Shows how many levels remain until NextJieLevel, for example 10 - 7 = 3. It is hidden
        // when that level has no table row.
        m_ExpDescribe.text = StrDictionary.GetClientDictionaryString(194000,
            (CurLevelCfg.NextJieLevel - OldLevel).ToString());
        if (DataInstance<Tab_YuanShenBase>.Instance.GetDataById(CurLevelCfg.NextJieLevel) == null)
        {
            m_ExpDescribe.gameObject.SetActive(false);
        }

        var levelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel+1);
        // No row for the next level means the top level, so the value text, description and
        // level-up button are hidden.
        if (levelCfg == null)//已满级
        {
            m_ExpValue.gameObject.SetActive(false);
            if (m_ExpDescribe.gameObject.activeSelf)
            {
                m_ExpDescribe.gameObject.SetActive(false);
            }
            if (m_UpLvlBtn.activeSelf)
            {
                m_UpLvlBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Updates only when the stage has risen above OldJie. The sprite index is (Jie - 1) / 3 + 1 in
    /// integer division: stages 1–3 give jie_1, 4–6 give jie_2, and 16–17 give jie_6. Stage 18 and
    /// above are fixed to jie_6.
    /// </summary>
    public void UpdateJie(bool isInit)
    {
        var levelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel);
        if (levelCfg== null)
        {
            return;
        }

        if (levelCfg.Jie > OldJie )
        {
            m_ExpStep.text = StrDictionary.GetClientDictionaryString(1667063 + levelCfg.Jie);

            if (levelCfg.Jie >= 18)
            {
                m_Step.spriteName = "jie_6";
            }
            else
            {
                m_Step.spriteName = "jie_" + ((levelCfg.Jie - 1) / 3 + 1);
            }

            OldJie = levelCfg.Jie;
        }
    }

    public void UpdateRedPoint()
    {
        if (PlayerYuanShenData.CanShowYuanShenRedPoint())
        {
            m_RedPoint.SetActive(true);
        }
        else
        {
            m_RedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Deactivates the effect first when it is already active, so SetActive(true) fires its enable
    /// again on a repeated level-up.
    /// </summary>
    public void ShowEffect()
    {
        if (m_UpLvlEffect != null)
        {
            if (m_UpLvlEffect.activeSelf)
            {
                m_UpLvlEffect.SetActive(false);
            }
            m_UpLvlEffect.SetActive(true);
        }
    }

    public  void ShowJieUpEffect(bool isShow)
    {
        
    }

    /// <summary>
    /// Plays the click sound and opens the help tips. Literal "\n" sequences in the text become
    /// real line breaks.
    /// </summary>
    public void OnClickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        HelpTipsUI.OpenWaitBox(
            StrDictionary.GetClientDictionaryString(194002).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(194001));

    }

    /// <summary>
    /// Requires data, a row for OldLevel, and experience of at least the row's Exp. For example,
    /// 900 against 1000 gives -100, which shows the tip and returns false.
    /// </summary>
    private bool CanLevelUp()
    {
        if (PlayerYuanShenData == null)
        {
            return false;
        }

        var levelCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(OldLevel);
        if (levelCfg== null)
        {
            return false;
        }

        if (PlayerYuanShenData.YuanShenExp - levelCfg.Exp < 0)
        {
            MessageTipManager.ShowTips(194003);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Only sends the request. The panel does not change the level itself; it refreshes when the
    /// update event arrives.
    /// </summary>
    public void OnClickLevelUpBtn()
    {
        if (!CanLevelUp())
        {
            return;
        }


        var req = new CG_RequestYuanShenLevelUp();
        NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// Flips the preference and the check sprite, and fires Event_ChangeExpBar either way. Turning
    /// the option off also fires Event_ClearExpQueue, and turning it on also fires
    /// Event_ClearYuanShenExp.
    /// </summary>
    public void ShowHuaShenExpBtn()
    {
        if (PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_ShowHuaShenExpBtn.transform.Find("Sprite").gameObject.SetActive(false);
            PlayerPreferenceData.IsShowYuanShenExp = false;
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeExpBar);
            CEventManager.Instance.FireEvent(EEventType.Event_ClearExpQueue);
        }
        else
        {
            m_ShowHuaShenExpBtn.transform.Find("Sprite").gameObject.SetActive(true);
            PlayerPreferenceData.IsShowYuanShenExp = true;
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeExpBar);
            CEventManager.Instance.FireEvent(EEventType.Event_ClearYuanShenExp);
        }
    }

    public void OnWorldLevelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        UIManager.ShowUI(638);
    }

    /// <summary>
    /// OnDisable unregisters the handlers and hides the effect. After that the model is hidden and
    /// the reference dropped, so a later InitModel call returns early.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        m_FakeObj.HideFakeObj(true);
        m_FakeObj = null;
    }
}
