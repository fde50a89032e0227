/*
 * Shows the avatar level panel. It displays the current level, an experience bar with a trailing
 * effect, the attribute values per level and the gains at the next level. SetLevelUpPanel reads
 * the level table for the current and the next level. A missing next level is treated as max
 * level: the buttons are hidden, a max marker is shown and the current-attribute panel is shifted.
 * The panel redraws on each Event_AddAvatarExp. Its buttons close it, open the decompose popup, or
 * open the exchange shop.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;


public class NewFittingLevelUpTip : ComponentBase
{
    /// <summary>
    /// Local x given to the current-attribute panel at max level, when the next-level panel is
    /// hidden.
    /// </summary>
    float MaxLevelUpOffsetX = -40f;
    //attr
    UICommonTitle m_ComTitle;
    Transform LevelCurAttrPanel;
    Transform[] LevelCurAttrList;
    GameObject LevelNextAttrPanel;
    Transform[] LevelNextAttrList;

    UIProgressBar LevelExpBar;
    Transform LevelExpEffectParent = null;
    GameObject m_LevelUpExpEffect = null;
    GameObject LevelUpPanelMaxSp = null;
    GameObject LevelUpPanelButtons = null;
    GameObject DecomposeRedPoint = null;
    UISprite LevelExpSp = null;
    UILabel LevelLabel = null;
    UILabel LevelExpLabel = null;
    UILabel LevelDesc = null;

    float m_AddExpSpeed;
    bool m_IsShowExpEffect;
    Tab_PlayerSkinLevelUp m_LevelUpdata;

    AvatarData AvatarData
    {
        get { return GameManager.gameManager.PlayerDataPool.AvatarData; }
    }
    public override void Awake()
    {
        //attr
        InitAttr();
        //bind
        HandlerOnEnable();
        if (m_ComTitle != null)
        {
            m_ComTitle.SetTitle(StrDictionary.GetClientDictionaryString(2000133));
            m_ComTitle.moreInfo.SetActive(false);
        }
        SetLevelUpPanel();
    }

    void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
    }

    void InitAttr()
    {
        // Both arrays are sized by the property enum's max, but only slots 0 to 2 are filled
        // below. Later slots would stay null.
        LevelCurAttrList = new Transform[(int)EFittingUpgradeProperty.MaxProperty];
        LevelNextAttrList = new Transform[(int)EFittingUpgradeProperty.MaxProperty];
        AttributeList attr = base.GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(goList[0], true, null);
        LevelCurAttrList[0] = goList[1].transform;
        LevelCurAttrList[1] = goList[2].transform;
        LevelCurAttrList[2] = goList[3].transform;
        LevelCurAttrPanel = goList[4].transform;
        LevelNextAttrList[0] = goList[5].transform;
        LevelNextAttrList[1] = goList[6].transform;
        LevelNextAttrList[2] = goList[7].transform;
        LevelNextAttrPanel = goList[8];
        LevelExpBar = goList[9].GetComponent<UIProgressBar>();
        LevelExpEffectParent = goList[10].transform;
        m_LevelUpExpEffect = goList[11];
        LevelUpPanelMaxSp = goList[12];
        LevelUpPanelButtons = goList[13];
        DecomposeRedPoint = goList[14];

        List<UILabel> labelList = attr.m_lstLabel;
        LevelLabel = labelList[0];
        LevelExpLabel = labelList[1];
        LevelDesc = labelList[2];

        LevelExpSp = attr.m_lstSprite[0];

        List<UIButton> buttonList = attr.m_lstUIButton;
        buttonList[0].onClick.Add(new EventDelegate(this.OnCloseBtnClick));
        buttonList[1].onClick.Add(new EventDelegate(OnShowDecomposeBtnClick));
        buttonList[2].onClick.Add(new EventDelegate(OnShopBtnClick));
    }

    void SetLevelUpPanel()
    {
        UIManager.SetLabel(LevelLabel, AvatarData.AvatarLevel.ToString());
        Tab_PlayerSkinLevelUp config = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarData.AvatarLevel);
        // Without a table row for the current level, only the level number is updated.
        if (config == null)
        {
            return;
        }
        int exp = AvatarData.AvatarExp;
        Tab_PlayerSkinLevelUp configNext = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarData.AvatarLevel + 1);
        if (configNext == null)
        {
            // At max level, the bar shows the level's full requirement and is therefore full.
            exp = config.Exp;
            LevelUpPanelButtons.SetActive(false);
            LevelUpPanelMaxSp.SetActive(true);

            Vector3 pos = LevelCurAttrPanel.localPosition;
            pos.x = MaxLevelUpOffsetX;
            LevelCurAttrPanel.localPosition = pos;
        }
        else
        {
            LevelUpPanelButtons.SetActive(true);
            LevelUpPanelMaxSp.SetActive(false);
        }
        // The fill ratio is clamped to 0 to 1. For example, 150 experience against a requirement
        // of 100 gives 1.5, which is clamped to 1.
        float value = (float)exp / config.Exp;
        value = Mathf.Clamp01(value);
        LevelExpBar.Set(value, true);

        StringBuilder s = MyStrBuilder.Get();
        s.Append(exp);
        s.Append("/");
        // An NGUI color tag, so the required amount is drawn in a different color from the current
        // amount.
        s.Append("[B8D7FF]");
        s.Append(config.Exp);
        string expStr = s.ToString();
        MyStrBuilder.Recycle(s);


        UIManager.SetLabel(LevelExpLabel, expStr);
        // Places the effect at the bar's filled edge. For example, minWidth 10, width 210 and
        // value 0.5 give x = 10 + 200 * 0.5 = 110. The effect is hidden when the bar is empty.
        m_LevelUpExpEffect.transform.localPosition = new Vector3((float)LevelExpSp.minWidth + (LevelExpSp.width - LevelExpSp.minWidth) * value, 0);
        m_LevelUpExpEffect.SetActive(value > float.Epsilon);
        LevelNextAttrPanel.SetActive(configNext != null);
        int shownAttrCount = 0;
        for (int i = 0; i < config.AttrIdList.Count; i++)
        {
            // Negative attribute ids mark unused entries and are skipped. Shown entries use panel
            // slot i. The loop stops at the panel array length.
            if (config.AttrIdList[i] >= 0)
            {
                if (i >= LevelCurAttrList.Length)
                    break;
                shownAttrCount++;
                var attrPanel = LevelCurAttrList[i];
                attrPanel.gameObject.SetActive(true);
                Transform temp = attrPanel.Find("AttrId");
                if (temp != null)
                {
                    UIManager.SetLabel(temp.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(config.AttrIdList[i]));
                }
                temp = attrPanel.Find("AttrValue");
                if (temp != null)
                {
                    UIManager.SetLabel(temp.GetComponent<UILabel>(), config.AttrValueList[i].ToString());
                }
                if (configNext != null)
                {
                    var nextPanel = LevelNextAttrList[i];
                    nextPanel.gameObject.SetActive(true);
                    temp = nextPanel.Find("NextValue");
                    if (temp != null)
                    {
                        StringBuilder sNext = MyStrBuilder.Get();
                        sNext.Append("+");
                        // The next-level gain is the difference between the two rows. For example,
                        // 120 next and 100 now shows "+20".
                        sNext.Append((configNext.AttrValueList[i] - config.AttrValueList[i]));
                        string str = sNext.ToString();
                        MyStrBuilder.Recycle(sNext);


                        UIManager.SetLabel(temp.GetComponent<UILabel>(), str);
                    }
                }
            }
        }
        // Hides both the current and the next panels from the count of shown attributes up to the
        // end of the arrays.
        for (int i = shownAttrCount; i < LevelCurAttrList.Length; i++)
        {
            LevelCurAttrList[i].gameObject.SetActive(false);
            LevelNextAttrList[i].gameObject.SetActive(false);
        }
        UIManager.SetLabel(LevelDesc, (ChatTool.SetTextColor("[d8e4e5]", StrDictionary.GetClientDictionaryString(8826))));
        DecomposeRedPoint.SetActive(AvatarData.CanShowDecomposeRedPoint());
    }

    /// <summary>
    /// Runs on every experience gain, whatever the flag. It stores the current level's row and
    /// twice its requirement as m_AddExpSpeed, then redraws the panel.
    /// </summary>
    void OnLevelUp(bool isDecompose)
    {
        m_LevelUpdata = Garrevex.DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarData.AvatarLevel);
        if (m_LevelUpdata == null)
        {
            return;
        }
        m_IsShowExpEffect = true;
        m_AddExpSpeed = m_LevelUpdata.Exp * 2f;
        SetLevelUpPanel();
    }

    void OnShowDecomposeBtnClick()
    {
        UIManager.ShowUI(UIInfo.AvatarDecomposeTip);
    }

    void OnShopBtnClick()
    {
        Tab_ShopClass data = DataInstance<Tab_ShopClass>.Instance.GetDataById((int)EShopType.GloryShop);
        if (data == null)
        {
            return;
        }
        // The exchange shop opens with a callback that fires Event_ExShopOpenTab with 3 and the
        // first type id of the GloryShop row. This tip is closed right after the request to open.
        UIManager.ShowUI(UIInfo.ExchangeShopTip, (delegate (bool bSucc, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, 3, data.TypeIDList[0]);
        }));
        OnCloseBtnClick();
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.AvatarLevelUpTip, true);
    }
}
