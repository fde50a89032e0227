/*
 * Runs a window's title bar: title text, a help button, a close button, an optional mask and a
 * pooled money widget. Init loads a Tab_UIInfo row and calls SetTitleAndInfo(0). The tab strip
 * calls it again with each selected slot index, which updates the text and the help text ids that
 * MoreInfo later reads. Close runs closeCallBack, then either closes the UI by row Id or, when
 * closePanel is set, hides that sub-panel instead. The money widget is taken from GameObjPool in
 * Awake and returned in OnPreDestroy.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

public class UICommonTitle : ComponentBase
{
    [HeaderAttribute("Object")]
    public UILabel nameLabel;
    public GameObject moreInfo;
    public GameObject close;
    public GameObject mask;
    public GameObject moneyRoot;
    public GameObject goldItem;
    public GameObject closePanel;

    public Tab_UIInfo uiInfo;

    /// <summary>
    /// Dictionary id of the help title, stored by SetTitleAndInfo or ShowMoreInfo and read by
    /// MoreInfo.
    /// </summary>
    private int moreInfoTitleId = 0;
    private int moreInfoContentId = 0;

    private UIMoneyOpt mo;

    CloseSubPanelCallBack closePanelCallBack = null;

    public OnClickClose closeCallBack = null;
    public delegate void CloseSubPanelCallBack();
    public delegate void OnClickClose();



    public override void Awake()
    {
        // Needs at least six game-object slots, otherwise an index error is thrown. A null entry
        // leaves the inspector value in place.
        AttributeList temp = GetAttrList();

        if (temp == null)
        {
            LogModule.ErrorLog("attributeList is null");
            return;
        }
        List<GameObject> objs = temp.m_lstGameObj;

        if (objs[0] != null)
            nameLabel = objs[0].GetComponent<UILabel>();

        if (objs[1] != null)
            moreInfo = objs[1];

        if (objs[2] != null)
            close = objs[2];

        if (objs[3] != null)
            mask = objs[3];

        if (objs[4] != null)
        {
            moneyRoot = objs[4];
        }

        if (objs[5] != null)
        {
            goldItem = objs[5];
        }

        if (null != goldItem)
        {
            // The widget is taken from the pool keyed by goldItem.name and starts hidden until
            // Init or SetMoneyOptShow shows it.
            mo = Singleton<GameObjPool>.Instance.AddChild<UIMoneyOpt>(goldItem.name, moneyRoot, true, goldItem);
        }
        UIChecker.SetActive(mo?.gameObject, false);

        if (close)
        {
            UIEventListener.Get(close).onClick = Close;
        }

    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();

        // Returns the widget under the same goldItem.name key it was taken with.
        if (null != goldItem && null != mo)
        {
            Singleton<GameObjPool>.Instance.Put<UIMoneyOpt>(goldItem.name, mo?.transform);
            mo = null;
        }
    }

    /// <summary>
    /// Loads the row, titles the bar from slot 0 and shows the money widget only when needMoney is
    /// true.
    /// </summary>
    public void Init(int uiid, bool needMask = true, bool needMoney = false, MONEYTYPE moneyType1 = MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE moneyType2 = MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE moneyType3 = MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE moneyType4 = MONEYTYPE.MONEYTYPE_INVALID)
    {
        ProfilerUtil.BeginSample("UICommonTitle.init");
        uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(uiid);
        SetTitleAndInfo(0);
        if (needMoney)
        {
            UIChecker.SetActive(mo?.gameObject, true);
            mo.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4);
        }
        mask?.SetActive(needMask);
        ProfilerUtil.EndSample();
    }

    /// <summary>Init with the money types (up to four, the rest none) given as a list.</summary>
    public void Init(int uiid, bool needMask, bool needMoney, MONEYTYPE[] moneyTypes)
    {
        // Unused places stay INVALID. For example, {A, B} becomes A, B, INVALID, INVALID; a fifth
        // entry is dropped, and null gives four INVALIDs.
        MONEYTYPE[] types = { MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID };
        for (int i = 0; moneyTypes != null && i < moneyTypes.Length && i < types.Length; i++)
        {
            types[i] = moneyTypes[i];
        }
        Init(uiid, needMask, needMoney, types[0], types[1], types[2], types[3]);
    }

    /// <summary>
    /// A title bar with no UI row: the caller sets the text with SetTitle. The mask shows and the
    /// help button hides, since there is no row to take its text from.
    /// </summary>
    public void Init()
    {
        // With uiInfo null, SetTitleAndInfo returns at once and Close will not close a UI by Id.
        uiInfo = null;
        UIChecker.SetActive(moreInfo, false);
        UIChecker.SetActive(mask, true);
    }

    public void ShowMaskBg(bool isShow)
    {
        UIChecker.SetActive(mask, isShow);
    }

    /// <summary>
    /// Shows the help box using the stored ids. Literal "\n" sequences in the dictionary text
    /// become line breaks. Rows 519 and 585 pass a different last argument.
    /// </summary>
    void MoreInfo(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string title = StrDictionary.GetClientDictionaryString(moreInfoTitleId);
        string content = StrDictionary.GetClientDictionaryString(moreInfoContentId);
        content = content.Replace("\\n", "\n");
        if (uiInfo?.Id == 519)
        {
            HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left, -800);
        }
        else if (uiInfo?.Id == 585)
        {
            HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left, -2000);
        }
        else
        {
            HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left, 0);
        }
    }

    void Close(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // The caller's callback runs before the bar decides what to close.
        if (closeCallBack != null)
        {
            closeCallBack();
        }
        // A set closePanel takes priority over closing the whole UI. With no uiInfo and no
        // closePanel, only the callback and the sound run.
        if (null != uiInfo && null == closePanel)
        {
            // hot fix 疑似关闭界面存储报错，清空 BossGAOBAOID 
            if (uiInfo.Id == 885)
            {
                GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID = -1;
            }
            UIManager.CloseUI(uiInfo.Id);
        }
        else if (null != closePanel)
        {
            CloseSubPanel();
        }
    }

    /// <summary>
    /// If CommonCloseUI returns false, the panel is hidden now; otherwise CloseSubPanelOver hides
    /// it later. closePanelCallBack runs immediately in both cases, before any animation ends.
    /// </summary>
    void CloseSubPanel()
    {
        if (!UIAnimationUtil.CommonCloseUI(closePanel, CloseSubPanelOver, null))
        {
            closePanel.SetActive(false);
        }
        if (closePanelCallBack != null)
        {
            closePanelCallBack();
        }
    }

    void CloseSubPanelOver()
    {
        closePanel.SetActive(false);
    }

    public void SetClosePanelCallBack(CloseSubPanelCallBack closeCallBack)
    {
        closePanelCallBack = closeCallBack;
    }

    /// <summary>
    /// Adds a UIPanel if missing so the bar can sort on its own layer. HidePanel removes that panel
    /// again.
    /// </summary>
    public void ShowPanel(string sortingLayerName, int sortingOrder = 0)
    {
        UIPanel panel = gameObject.GetComponent<UIPanel>();

        if (panel == null)
        {
            panel = gameObject.AddComponent<UIPanel>();
        }

        panel.sortingLayerName = sortingLayerName;
        panel.sortingOrder = sortingOrder;
    }

    public void HidePanel()
    {
        UIPanel panel = gameObject.GetComponent<UIPanel>();

        if (panel != null)
        {
            Destroy(panel);
        }
    }

    /// <summary>
    /// An empty title keeps the previous text. A help id is overwritten only when positive, so a
    /// slot with 0 keeps the previous slot's ids.
    /// </summary>
    public void SetTitleAndInfo(int tabId)
    {
        if (null == uiInfo) return;

        if (!string.IsNullOrEmpty(uiInfo.CommonTitleTextList[tabId]))
        {
            nameLabel.text = uiInfo.CommonTitleTextList[tabId];
        }

        if (uiInfo.MoreInfoTitleIdList[tabId] > 0)
        {
            moreInfoTitleId = uiInfo.MoreInfoTitleIdList[tabId];
        }

        if (uiInfo.MoreInfoContentIdList[tabId] > 0)
        {
            moreInfoContentId = uiInfo.MoreInfoContentIdList[tabId];
        }

        if (moreInfo)
        {
            // The button shows when the title id is positive and the content id is not -1. For
            // example, a title id of 0 hides it.
            if ((uiInfo.MoreInfoTitleIdList[tabId] > 0) && (uiInfo.MoreInfoContentIdList[tabId] != -1))
            {
                moreInfo.SetActive(true);
                InitTween(moreInfo);
                // The click is bound to the first child when one exists; otherwise to moreInfo
                // itself, with a scale-on-press component added.
                if (moreInfo.transform.childCount > 0)
                {
                    UIEventListener.Get(moreInfo.transform.GetChild(0).gameObject).onClick = MoreInfo;
                }
                else
                {
                    UIEventListener.Get(moreInfo).onClick = MoreInfo;
                    NGUITools.GetAndAddComponent<UIButtonScale>(moreInfo);
                }
            }
            else
            {
                moreInfo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The tween is configured only when first created: scale 0.9 to 1 over 0.3 seconds. It
    /// restarts from the beginning on each call.
    /// </summary>
    void InitTween(GameObject tweenRoot)
    {
        TweenScale scaleFrom = tweenRoot.GetComponent<TweenScale>();

        if (scaleFrom == null)
        {
            scaleFrom = tweenRoot.AddComponent<TweenScale>();
            scaleFrom.from = Vector3.one * 0.9f;
            scaleFrom.to = Vector3.one;
            scaleFrom.duration = 0.3f;
            scaleFrom.method = UITweener.Method.EaseOut;
        }

        scaleFrom.ResetToBeginning();
        scaleFrom.PlayForward();
    }

    public void SetMoney(MONEYTYPE moneyType1, MONEYTYPE moneyType2 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType3 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType4 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType5 = MONEYTYPE.MONEYTYPE_INVALID)
    {
        // Does nothing when no money widget was created. SetMoneyOpt below does the same.
        mo?.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4, moneyType5);
    }

    public void SetMoneyOpt(MONEYTYPE moneyType1, MONEYTYPE moneyType2 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType3 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType4 = MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE moneyType5 = MONEYTYPE.MONEYTYPE_INVALID)
    {
        mo?.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4, moneyType5);
    }

    public void SetTitle(string name)
    {
        if (nameLabel)
            nameLabel.text = name;
    }

    public void ShowMoreInfo(bool bShow)
    {
        moreInfo.SetActive(bShow);
    }

    public void SetMoneyOptShow(bool bShow)
    {
        UIChecker.SetActive(mo?.gameObject, bShow);
    }

    public void SetSetMoneyAddShow(bool show1 = true, bool show2 = true, bool show3 = true, bool show4 = true)
    {
        if (mo != null)
        {
            // Forwards which of the four add buttons show. Does nothing without a widget.
            mo.InitBtnAddShow(show1, show2, show3, show4);
        }
    }

    //只供特别面板，一般勿用
    public void ShowMoreInfo(int nTitleid, int nContentId)
    {
        // Sets the ids directly and binds the click to moreInfo itself. A later SetTitleAndInfo
        // with positive ids replaces them.
        if (moreInfo)
        {
            moreInfo.SetActive(true);
            moreInfoTitleId = nTitleid;
            moreInfoContentId = nContentId;
            UIEventListener.Get(moreInfo).onClick = MoreInfo;
        }
    }
}
