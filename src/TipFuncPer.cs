/*
 * Shows a tip window for one Tab_FunctionPrepare entry, opened through Event_InitFuncPerTip.
 * InitFuncPerTip fills description texts chosen by the player's MenPai, an unlock condition line
 * and either a 3D model or a texture, then UpdatePlayAnim starts an idle clip on the model once.
 * The event's entry becomes m_CurFuncPerId, the furthest entry the arrows can reach; the arrow
 * buttons re-run InitFuncPerTip on neighbouring ids without changing it. A history view lists
 * every table row in a grid scrolled near the current entry.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Lidgren.Network;
using Garrevex;
using UnityEngine;
public class TipFuncPer : ComponentBase
{
    #region 
    private UISprite m_FuncIcon;
    private UILabel     m_FuncTitle;
    private UILabel m_FuncDesc;
    private UIModel m_UIModel;
    private UILabel m_LimitLabel;
    private UITexture m_FuncTex;
    private UITexture m_FakeObjTex;
    private UILabel     m_Desc2;
    private UILabel     m_Desc3;
    private Tab_FunctionPrepare m_Data;
    private Games.FakeObject.FakeObject m_FakeObject;
    /// <summary>
    /// True once an idle clip has started on the current model; it is cleared whenever a model is
    /// shown or the panels switch, so the clip starts again.
    /// </summary>
    private bool m_IsSetAni = false;
    string WingIdleClipName = "ui_show_01";
    string ShenQiClipName = "chujidaiji";
    string ShenQiClipName2 = "zhandoudaiji";
    private GameObject m_LeftArrow;
    private GameObject m_RightArrow;
    private GameObject m_FuncPerPanel;
    private GameObject m_HistoryPanel;
    private UIGrid     m_Grid;
    private GameObject m_Pref;
    private UIPanel    m_ScrollViewPanel;
    private GameObject itemRoot01;
    /// <summary>
    /// Entry passed by the event, -1 before the first one; m_showFuncPerId holds the entry
    /// currently on screen.
    /// </summary>
    private int m_CurFuncPerId = -1;
    Animation ShenQiAnim;
    Animation WingAnim;
    Animation[] m_CharacterAnims;
    int m_showFuncPerId;

    /// <summary>
    /// Creates the holder node used with the grid for history items before the widgets are read,
    /// then registers the event handler.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent
                <Tab_FunctionPrepare, bool>(EEventType.Event_InitFuncPerTip, InitFuncPerTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent
                <Tab_FunctionPrepare, bool>(EEventType.Event_InitFuncPerTip, InitFuncPerTip);
    }

    /// <summary>
    /// Widgets and the five buttons are read by fixed index from the AttributeList, so the prefab
    /// lists must keep this order.
    /// </summary>
    private void InitInspector()
    {
        var components = transform.GetComponent<AttributeList>();
        List<GameObject> gameObjects = components.m_lstGameObj;
        m_FuncIcon = gameObjects[0].GetComponent<UISprite>();
        m_FuncDesc = gameObjects[1].GetComponent<UILabel>();
        m_UIModel = CheckAndAddComp<UIModel>(gameObjects[2], true);
        m_LimitLabel  = gameObjects[3].GetComponent<UILabel>();
        m_FuncTex = gameObjects[4].GetComponent<UITexture>();
        m_FakeObjTex = gameObjects[5].GetComponent<UITexture>();
        m_Desc2 = gameObjects[6].GetComponent<UILabel>();
        m_Desc3 = gameObjects[7].GetComponent<UILabel>();
        m_LeftArrow = gameObjects[8];
        m_RightArrow = gameObjects[9];
        m_FuncPerPanel = gameObjects[10];
        m_HistoryPanel = gameObjects[11];
        m_Grid = gameObjects[12].GetComponent<UIGrid>();
        m_Pref = gameObjects[13];
        m_ScrollViewPanel = gameObjects[14].GetComponent<UIPanel>();
        m_FuncTitle = gameObjects[15].GetComponent<UILabel>();
        components.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUiBtnOnClick));
        components.m_lstUIButton[1].onClick.Add(new EventDelegate(LeftBtnOnClick));
        components.m_lstUIButton[2].onClick.Add(new EventDelegate(RightBtnOnClick));
        components.m_lstUIButton[3].onClick.Add(new EventDelegate(ShowUiBtnOnClick));
        components.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseHistoryBtnOnClick));
    }

    /// <summary>
    /// Starts a clip only while the preview panel is visible, a model and data exist and no clip
    /// has started yet; PassIndex picks wing, ShenQi or generic character handling.
    /// </summary>
    void UpdatePlayAnim()
    {
        if (!m_FuncPerPanel.activeSelf)
        {
            return;
        }
        if (m_UIModel != null && m_UIModel.gameObject != null && !m_IsSetAni && m_Data != null)
        {
            if (m_Data.PassIndex == FunctionPerPassIndex.WingFunctionPre)
            {
                PlayWingAnim();
            }
            else if (m_Data.PassIndex == FunctionPerPassIndex.ShenQiFunctionPre
                || m_Data.PassIndex == FunctionPerPassIndex.ShenQiSuiPianFunctionPre || m_Data.PassIndex == FunctionPerPassIndex.ShenQiDiaoXiangFunctionPre)
            {
                PlayShenQiAnim();
            }
            else
            {
                if (m_UIModel.transform.childCount > 0)
                {
                    var child = m_UIModel.transform.GetChild(0);
                    if (child != null)
                    {
                        PlayCharacterAnim(child);
                    }
                }
            }
        }
    }
    /// <summary>
    /// The Animation found here is kept in WingAnim and is not looked up again for later models.
    /// </summary>
    void PlayWingAnim()
    {
        if (WingAnim == null && m_UIModel.transform.childCount > 0)
        {
            Transform child = m_UIModel.transform.GetChild(0);
            WingAnim = child.GetComponentInChildren<Animation>();
        }
        if (WingAnim != null && !WingAnim.isPlaying)
        {
            m_IsSetAni = true;
            WingAnim.Play(WingIdleClipName);
        }
    }
    /// <summary>
    /// Plays the first clip if present, else the second; m_IsSetAni is set even when neither
    /// exists. ShenQiAnim, like WingAnim, is not looked up again once found.
    /// </summary>
    void PlayShenQiAnim()
    {
        if (ShenQiAnim == null && m_UIModel.transform.childCount > 0)
        {
            Transform child = m_UIModel.transform.GetChild(0);
            ShenQiAnim = child.GetComponent<Animation>();
        }
        if (ShenQiAnim != null && !ShenQiAnim.isPlaying)
        {
            m_IsSetAni = true;
            if (ShenQiAnim.GetClip(ShenQiClipName) != null)
            {
                ShenQiAnim.Play(ShenQiClipName);
            }
            else if (ShenQiAnim.GetClip(ShenQiClipName2) != null)
            {
                ShenQiAnim.Play(ShenQiClipName2);
            }
        }
    }
    /// <summary>
    /// Needs at least three Animation components under the model. For each one with the chujidaiji
    /// clip, while the first is not playing xiuxian_01, the clip restarts on both the first and
    /// that component so they stay in step.
    /// </summary>
    void PlayCharacterAnim(Transform res)
    {
        if (m_UIModel.transform.childCount > 0)
        {
            m_CharacterAnims = res.GetComponentsInChildren<Animation>();
        }
        if (m_CharacterAnims != null && m_CharacterAnims.Length >= 3)
        {
            for (int i = 0; i < m_CharacterAnims.Length; i++)
            {
                if (!m_CharacterAnims[0].IsPlaying("xiuxian_01") && m_CharacterAnims[i]["chujidaiji"] != null)
                {
                    m_IsSetAni = true;
                    m_CharacterAnims[0].Stop("chujidaiji");
                    m_CharacterAnims[0].Play("chujidaiji");
                    m_CharacterAnims[i].Stop("chujidaiji");
                    m_CharacterAnims[i].Play("chujidaiji");
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the history grid with one item per table row, each given the current id, then
    /// scrolls to the current entry.
    /// </summary>
    private void InitHistoryPanel()
    {
        NGUITools.HideChildren(m_Grid, itemRoot01);
        var tabdata = DataInstance<Tab_FunctionPrepare>.Instance.ListData;

        for (int i = 0; i < tabdata.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Pref);
            CheckAndAddComp<FuncPerItem>(item, true).InitItem(tabdata[i], m_CurFuncPerId);
        }
        m_Grid.Reposition();

        m_ScrollViewPanel.gameObject.GetComponent<UIScrollView>().ResetPosition();

        // Items are 220 units apart and the view starts one item before the current entry, clamped
        // to count - 4. With 20 rows, id 5 gives index 4 and x = 52 - 880 = -828, while id 18 is
        // above 16, so index 16 and x = -3468.
        int tmpIndex = m_CurFuncPerId - 1;
        if (m_CurFuncPerId > tabdata.Count - 4)
        {
            tmpIndex = tabdata.Count - 4;
        }
        // Position and clipOffset move by the same amount in opposite directions, scrolling the
        // content while the clip area stays in place.
        m_ScrollViewPanel.gameObject.transform.localPosition = new Vector2(52 - tmpIndex * 220f, -25f);
        m_ScrollViewPanel.clipOffset = new Vector3(-52 + tmpIndex * 220f, -10, 0);
    }

    /// <summary>
    /// isClickArrow is true only from the arrow buttons; those calls change the shown entry but
    /// keep m_CurFuncPerId and the history grid.
    /// </summary>
    private void InitFuncPerTip(Tab_FunctionPrepare vData, bool isClickArrow = false)
    {
        m_showFuncPerId = vData.ID;
        if (!isClickArrow)
        {
            m_CurFuncPerId = vData.ID;
            InitHistoryPanel();
        }
        // Left shows when both the current and shown ids are above 1; right shows only while the
        // shown id is below the current one, so browsing never passes the entry that opened the
        // tip.
        m_LeftArrow.SetActive(m_CurFuncPerId > 1 && vData.ID > 1);
        m_RightArrow.SetActive(m_CurFuncPerId > 1 && vData.ID < m_CurFuncPerId);
        m_Data = vData;

        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            // One text per MenPai group: MenPai 30 gives 30 / 10 - 1 = index 2 in each per-class
            // list.
            var index = mainPlayer.MenPai / 10 - 1;
            m_FuncDesc.text = StrDictionary.GetClientDictionaryString(vData.FuncIntroduceList[index]);
            // The extra lines are hidden when empty or containing "Nil".
            if (!string.IsNullOrEmpty(m_Data.DescTwoFuncList[index]) && !m_Data.DescTwoFuncList[index].Contains("Nil"))
            {
                m_Desc2.gameObject.SetActive(true);
                m_Desc2.text = m_Data.DescTwoFuncList[index];
            }
            else
            {
                m_Desc2.gameObject.SetActive(false);
            }
            if (!string.IsNullOrEmpty(m_Data.DescThreeFuncList[index]) && !m_Data.DescThreeFuncList[index].Contains("Nil"))
            {
                m_Desc3.gameObject.SetActive(true);
                m_Desc3.text = m_Data.DescThreeFuncList[index];
            }
            else
            {
                m_Desc3.gameObject.SetActive(false);
            }
        }

        UIManager.SetLabel(m_FuncTitle, m_Data.FuncName);
        m_LimitLabel.gameObject.SetActive(true);
        string strLimit = Utils.GetLvlString(vData.FuncClass);
        string tmpStr = string.Empty;
        // The unlock condition is built only for the entry that opened the tip; entries reached
        // with the arrows show a fixed coloured string instead.
        if(m_CurFuncPerId == vData.ID)
        {
            if (vData.MissionID != -1)
            {
                Tab_MissionDictionary missionData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vData.MissionID);
                // A missing mission row shows "-1".
                if (missionData == null)
                {
                    tmpStr = "-1";
                }
                else
                {
                    if (vData.UnlockType == 1)
                    { 
                        tmpStr = StrDictionary.GetClientDictionaryString(1662306, strLimit, missionData.MissionName);
                    }
                    else
                    {
                        tmpStr = StrDictionary.GetClientDictionaryString(1662307, strLimit, missionData.MissionName);
                    }
                }                    
            }
            else if (vData.ID == 999)
            {
                tmpStr = StrDictionary.GetClientDictionaryString(194302);
            }
            else if (vData.UnlockType == 3)
            {
                // Keeps the tens of MenPai and adds FuncClass: MenPai 23 with FuncClass 2 gives
                // 22. With no matching row the limit text stays empty.
                int changeJobId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10 + vData.FuncClass;
                Tab_ChangeJobBase changeJobTab = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(changeJobId);
                if (changeJobTab != null)
                {
                    tmpStr = StrDictionary.GetClientDictionaryString(14620, changeJobTab.AdvancedName);
                }
            }
            else
            {
                tmpStr = strLimit + StrDictionary.GetClientDictionaryString(1662021);
            }
        }
        else
        {
            tmpStr = "[34BA45]" + StrDictionary.GetClientDictionaryString(2040450);
        }
        m_LimitLabel.text = tmpStr;
        int ChangeJobId = (GameManager.gameManager.PlayerDataPool.ChangeJobId / 10);
        int characterIndex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
        // Two model ids per job group, ordered by Sex: ChangeJobId 21 becomes 2, and with Sex 1
        // the index is (2 - 1) * 2 + 0 = 2.
        int fakeObjIndex = (ChangeJobId - 1) * 2 + characterIndex - 1;
        // -1 means no model for this job and sex, so the texture named by FuncSpeaker is shown
        // instead.
        if ( m_Data.FakeObjIDList[fakeObjIndex] != -1 )
        {
            m_FuncTex.gameObject.SetActive(false);
            m_UIModel.gameObject.SetActive(true);

            var tabChar = DataInstance<Tab_CharModel>.Instance.GetDataById(m_Data.FakeObjIDList[fakeObjIndex]);
            if (tabChar != null)
            {
                m_UIModel.ShowUIModel(tabChar.ResPath, tabChar.Id);
            }
            m_IsSetAni = false;
            UpdatePlayAnim();
        }
        else
        {
            m_FuncTex.gameObject.SetActive(true);
            m_UIModel.gameObject.SetActive(false);
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(m_Data.FuncSpeaker, m_FuncTex));
        }
    }

    #endregion


    #region 
    public void CloseUiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDictionary.Shangchengzhuchengjiemianriji);
        UIManager.CloseUI(UIInfo.TipFuncPer);
    }

    public void LeftBtnOnClick()
    {
        if (m_showFuncPerId <= 1)
            return;
        // Moves down from the shown id; an id with no table row stops the move.
        int LeftID = m_showFuncPerId - 1;
        Tab_FunctionPrepare LeftData = DataInstance<Tab_FunctionPrepare>.Instance.GetDataById(LeftID);
        if(LeftData == null)
            return;
        InitFuncPerTip(LeftData, true);
    }

    public void RightBtnOnClick()
    {
        // Moves up from the shown entry and is refused once it would pass m_CurFuncPerId.
        if (m_CurFuncPerId <= 1 || m_Data.ID + 1 > m_CurFuncPerId)
            return;
        int RightID =  m_Data.ID + 1;
        Tab_FunctionPrepare RightData = DataInstance<Tab_FunctionPrepare>.Instance.GetDataById(RightID);
        if (RightData == null)
            return;
        InitFuncPerTip(RightData, true);
    }

    /// <summary>
    /// Switches to the history view. The model is hidden and m_IsSetAni cleared, so UpdatePlayAnim
    /// returns here and the clip restarts when the preview returns.
    /// </summary>
    public void ShowUiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDictionary.Shangchengzhuchengjiemianriji);
        m_FuncPerPanel.SetActive(false);
        UIAnimationUtil.AddPopUIAnimation(1, m_HistoryPanel);
        UIAnimationUtil.AddPopUIAnimation(1, m_ScrollViewPanel.gameObject);

        if (m_UIModel.gameObject != null)
        {
            m_UIModel.gameObject.SetActive(false);
        }
        m_IsSetAni = false;
        UpdatePlayAnim();
        InitHistoryPanel();
    }

    public void CloseHistoryBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDictionary.Shangchengzhuchengjiemianriji);
        m_FuncPerPanel.SetActive(true);
        m_HistoryPanel.SetActive(false);
        m_ScrollViewPanel.gameObject.SetActive(false);
        // The model comes back only when the texture is not the active preview, and UpdatePlayAnim
        // restarts its clip because the flag was cleared.
        if (m_UIModel.gameObject != null && !m_FuncTex.gameObject.activeSelf)
        {
            m_UIModel.gameObject.SetActive(true);
        }
        UpdatePlayAnim();
    }
    #endregion
}
