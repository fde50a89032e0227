/*
 * Shows an entry panel for two tower copy scenes, page 1 backed by limit row 1101 and page 2 by
 * row 1131, switched with two toggles. Enabling the panel turns on the global ClipSelf shader
 * keyword, subscribes to the purchase event and selects the page named by
 * CSJuLingEnterData.CurSelJuLingEnterId. Selecting a page runs RefreshInfo, which redraws the
 * attempt label, the nine-floor scroll list, the title, background, effect, label colors and jewel
 * objects. The next floor comes from mission data, capped by a client config row and moved to the
 * next tower after floor 9.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class JuLingCopySceneEnterPanel : ComponentBase
{    
    private GameObject itemRoot;
    private GameObject m_JuLingItem;
    private GameObject m_EffectRootAtt;
    private GameObject m_EffectRootDef;
    private GameObject m_TexBgAtt;
    private GameObject m_TexBgDef;
    private UIToggle[] m_TogPages;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private UISprite m_SprTitle;
    private UILabel m_LabTitle;
    private UILabel m_LabNumDes;
    private UILabel m_LabAtt;
    private UILabel m_LabDef;
    private UICommonTitle m_CommonTitle;

    /// <summary>
    /// Holds 1 or 2 for the shown page, or -1 before any page is chosen. SetToggle briefly stores
    /// 1101 or 1131 here before OnTogPage replaces it.
    /// </summary>
    private int m_curSelectTypeId;
    private string EFFECT_UP_WS;
    private string AttBgEffect;
    private string DefBgEffect;
    private GameObject m_attJewel;
    private GameObject m_defJewel;

    /// <summary>
    /// InitInspector must run before OnEnable because SetToggle writes to m_TogPages.
    /// </summary>
    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();    
    }

    public override void OnEnable()
    {
        // The keyword is global, so OnDisable turns it off again.
        Shader.EnableKeyword("ClipSelf");
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, new Action(InitTowerInfo));
        
        SetToggle();
    }

    public override void OnDisable()
    {
        Shader.DisableKeyword("ClipSelf");
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, new Action(InitTowerInfo));

    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }


    /// <summary>
    /// Maps page 1 to rank id 25 and page 2 to 26, caches the id on RankManager and opens the rank
    /// panel. With no page selected, nothing happens.
    /// </summary>
    private void OnBtnRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int vRank = -1;
        if (m_curSelectTypeId == 1)
        {
            vRank = 25;
        }
        else if (m_curSelectTypeId == 2)
        {
            vRank = 26;
        }

        if (vRank == -1)
        {
            return;
        }

        GameManager.gameManager.RankManager.CacheRankeBaseId = vRank;
        UIManager.ShowUI((int)UIInfo.RankPanel, null);
    }

    /// <summary>
    /// Returns when the clicked object's name equals the zero-based index of the current page, so
    /// clicking the open page does nothing. A null go, as from SetToggle, skips that check. Each
    /// toggle that is on then sets the page to its index plus one and refreshes it.
    /// </summary>
    private void OnTogPage(GameObject go)
    {
        if (m_TogPages == null || go != null && go.transform.name == (m_curSelectTypeId - 1).ToString())
        {
            return;
        }
        for (int i = 0; i < m_TogPages.Length; i++)
        {
            if (m_TogPages[i] != null && m_TogPages[i].value)
            {
                m_curSelectTypeId = i + 1;
                RefreshInfo(m_curSelectTypeId);
            }
        }
    }

    private void OnTogPageSound(GameObject go)
    {
        OnTogPage(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    private void CloseBtnOnClick()
    {
        UIManager.CloseUI((int)UIInfo.JuLingCopySceneRoot);
    }

    /// <summary>
    /// Binds widgets by fixed index: game objects 0 to 11, labels 0 to 3, sprite 0 and button 0.
    /// The toggles are objects 1 and 2, and both route clicks through OnTogPageSound.
    /// </summary>
    private void InitInspector()
    {
        AttributeList vAttrList = GetAttrList();
        List<GameObject> lstGameObj = vAttrList.m_lstGameObj;
        m_JuLingItem = lstGameObj[0];

        m_ScrollView = lstGameObj[3].GetComponent<UIScrollView>();
        m_Grid = lstGameObj[4].GetComponent<UIGrid>();
        m_EffectRootAtt = lstGameObj[5];
        m_EffectRootDef = lstGameObj[7];

        m_TogPages = new UIToggle[2];
        for (int i = 0; i < 2; ++i)
        {
            m_TogPages[i] = lstGameObj[1 + i].GetComponent<UIToggle>();
            UIEventListener.Get(m_TogPages[i].gameObject).onClick = OnTogPageSound;
        }

        m_CommonTitle = CheckAndAddComp<UICommonTitle>(lstGameObj[6]);
        m_LabTitle = vAttrList.m_lstLabel[0];
        m_LabNumDes = vAttrList.m_lstLabel[1];
        m_LabAtt = vAttrList.m_lstLabel[2];
        m_LabDef = vAttrList.m_lstLabel[3];
        m_SprTitle = vAttrList.m_lstSprite[0];
        m_TexBgAtt = lstGameObj[8];
        m_TexBgDef = lstGameObj[9];
        m_attJewel = lstGameObj[10];
        m_defJewel = lstGameObj[11];

        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnRank));

        // Created only once, then passed with the grid to the NGUITools hide and get-child calls
        // in RefreshScrollViewAndTitle.
        if (itemRoot == null)
        {
            itemRoot = UIManager.CreateEmptyNode(gameObject);
        }
        m_CommonTitle.Init((int)UIInfo.JuLingCopySceneRoot, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_CommonTitle.closeCallBack = CloseBtnOnClick;
    }

    private void InitVar()
    {
        m_curSelectTypeId = -1;
        EFFECT_UP_WS = "EFFECT_UP_WS";
        AttBgEffect = "WS_UI_JuLingFuBen_01_fenwei_hong";
        DefBgEffect = "WS_UI_JuLingFuBen_01_fenwei_lan";

    }

    private void ResetInspector()
    {
        itemRoot = null;
        m_JuLingItem = null;
        m_ScrollView = null;
        m_Grid = null;
        m_EffectRootAtt = null;
        m_EffectRootDef = null;
        m_TogPages = null;
        m_CommonTitle = null;
        m_LabTitle = null;
        m_LabNumDes = null;
        m_LabAtt = null;
        m_LabDef = null;
        m_SprTitle = null;
        m_TexBgAtt = null;
        m_TexBgDef = null;
    }

    /// <summary>
    /// The effect group is removed before its name is cleared, since the name is the only handle to
    /// those effects here.
    /// </summary>
    private void ResetVar()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
        EFFECT_UP_WS = null;
        AttBgEffect = String.Empty;
        DefBgEffect = String.Empty;
    }

    /// <summary>
    /// Page 1 uses row 1101 and the att title, background and jewel; page 2 uses row 1131 and the
    /// def ones. Any other id changes nothing.
    /// </summary>
    private void RefreshInfo(int tpId)
    {
        switch (tpId)
        {
            case 1:
                {
                    RefreshJulingEnter(tpId, 1101);
                    m_CommonTitle.SetTitle(StrDictionary.GetClientDictionaryString(185003));
                    m_SprTitle.spriteName = "att_title";
                    RefreshBGAndEffect(true);
                    RefreshPageColor(true);
                    m_attJewel.SetActive(true);
                    m_defJewel.SetActive(false);
                    break;
                }
            case 2:
                {
                    RefreshJulingEnter(tpId, 1131);
                    m_CommonTitle.SetTitle(StrDictionary.GetClientDictionaryString(185004));
                    m_SprTitle.spriteName = "def_title";
                    RefreshBGAndEffect(false);
                    RefreshPageColor(false);
                    m_attJewel.SetActive(false);
                    m_defJewel.SetActive(true);
                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// A background is only switched when its state differs from the target. An effect is only
    /// created when its root has no child with that effect's name, and it is created with time -1
    /// rather than the 2000 default.
    /// </summary>
    private void RefreshBGAndEffect(bool isAtt)
    {
        if (m_TexBgAtt != null && (m_TexBgAtt.activeSelf != isAtt))
        {
            m_TexBgAtt.SetActive(isAtt);
        }

        if (m_TexBgDef != null && (m_TexBgDef.activeSelf == isAtt))
        {
            m_TexBgDef.SetActive(!isAtt);
        }

        if (isAtt)
        {
            if (m_EffectRootAtt != null && (m_EffectRootAtt.transform.Find(AttBgEffect) == null))
            {
                DoUpEffect(m_EffectRootAtt, AttBgEffect, EFFECT_UP_WS, -1);
            }
        }
        else
        {
            if (m_EffectRootDef != null && (m_EffectRootDef.transform.Find(DefBgEffect) == null))
            {
                DoUpEffect(m_EffectRootDef, DefBgEffect, EFFECT_UP_WS, -1);
            }
        }
    }

    /// <summary>
    /// Builds the path under WSUIeffect/ and adds the effect to strGroupName, which ResetVar later
    /// removes as a group.
    /// </summary>
    private void DoUpEffect(GameObject go, string name, string strGroupName, int time = 2000)
    {
        StringBuilder stb = new StringBuilder();
        stb.Remove(0, stb.Length);
        stb.Append("WSUIeffect/").Append(name);
        EffectManager.Instance.CreateEffect(stb.ToString(), go, 0, strGroupName, time, null);
    }

    private void RefreshPageColor(bool isAtt)
    {
        if (isAtt)
        {
            m_LabAtt.color = Utils.GetColorByString("FFEEE3", false, 1);
            m_LabDef.color = Utils.GetColorByString("829bc4", false, 1);
        }
        else
        {
            m_LabAtt.color = Utils.GetColorByString("AE8888", false, 1);
            m_LabDef.color = Utils.GetColorByString("C0D6F4", false, 1);
        }
    }



    private void RefreshJulingEnter(int tpId, int MDId)
    {
        RefreshLabNumDes(MDId);
        RefreshScrollViewAndTitle(tpId);
    }

    /// <summary>
    /// Shows used/allowed for one limit row. The used count is the last two digits of the mission
    /// value, but only when the part above them matches the daily refresh result; otherwise it is
    /// 0. Example: AttendTimes 3 and a current value ending in 03 give leftNum 0, so the first
    /// color tag comes before the used count.
    /// </summary>
    private void RefreshLabNumDes(int MDId)
    {
        Tab_CopySceneLimit vData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MDId);
        if (vData == null)
        {
            return;
        }

        int missitonVlaue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
        int attendNum = 0;
        int time = TimeCheckHelp.CheckRefreshTime(missitonVlaue / 100, ERefreshType.DailyAtFive);
        if (missitonVlaue / 100 == time)
        {
            attendNum = missitonVlaue % 100;
        }
        // leftNum is floored at 0 and only picks the color tag; the label itself shows the used
        // count and the limit.
        int leftNum = vData.AttendTimes - attendNum;
        if (leftNum < 0)
        {
            leftNum = 0;
        }
        string strColor = leftNum <= 0 ? "[F93F4C]" : "[34BA45]";
        m_LabNumDes.text = StrDictionary.GetClientDictionaryString(185005, strColor + attendNum.ToString(),
            vData.AttendTimes);
    }

    /// <summary>
    /// Builds the nine floor items of the tower holding the next floor, then scrolls toward that
    /// floor. Example: next id 101004 gives base 101000, items 101001 to 101009, index 4, offset
    /// index 2, and a scroll of 2 cell widths.
    /// </summary>
    private void RefreshScrollViewAndTitle(int tpId)
    {
        NGUITools.HideChildren(m_Grid, itemRoot);
        int id = GetNextJuLingCSbaseId((EJuLingCsType)tpId);
        Tab_JuLingCSbase tabJuling = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(id);
        if (tabJuling == null)
        {
            return;
        }
        id = id - id % 1000;
        int mapId = -1;
        for (int i = 1; i <= 9; i++)
        {
            mapId = id + i;
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot, m_JuLingItem);
            JuLingCSitem item = CheckAndAddComp<JuLingCSitem>(go);
            item.InitItem(mapId, tabJuling.ID);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        int showId = GetCurTowerId(tabJuling.ID);
        float numPosMove = 0;
        if (showId != -1)
        {
            showId = showId <= 1 ? 0 : showId - 2;//总是显示下一关的前两关
            // The scroll is capped at 5.5 cells, so index 9 (offset 7) scrolls only 5.5 cells.
            numPosMove = showId > 5.5f ? 5.5f : showId;
            UIManager.SetScrollViewOffset(m_ScrollView, 0, false, -numPosMove * m_Grid.cellWidth);
        }
        m_LabTitle.text = tabJuling.TowerName;




    }

    /// <summary>
    /// On a purchase, only the attempt label of the current page is redrawn.
    /// </summary>
    private void InitTowerInfo()
    {
        switch (m_curSelectTypeId)
        {
            case 1:
                {
                    RefreshLabNumDes(1101);
                    break;
                }
            case 2:
                {
                    RefreshLabNumDes(1131);
                    break;
                }
        }
    }

    /// <summary>
    /// Maps a stored 1101 or 1131 to toggle 0 or 1; any other id leaves the toggles as they are.
    /// OnTogPage(null) then refreshes whichever toggle is on.
    /// </summary>
    private void SetToggle()
    {
        m_curSelectTypeId = CSJuLingEnterData.CurSelJuLingEnterId;
        if (m_curSelectTypeId == 1101)
        {
            m_TogPages[0].value = true;
            m_TogPages[1].value = false;
        }
        else if (m_curSelectTypeId == 1131)
        {
            m_TogPages[1].value = true;
            m_TogPages[0].value = false;
        }
        OnTogPage(null);
    }


    /// <summary>
    /// Returns the last three digits, the floor within a tower, or -1 for an id of zero or below.
    /// </summary>
    private int GetCurTowerId(int id)
    {
        if (id > 0)
        {
            return id % 1000;
        }
        else
        {
            return -1;
        }
    }


    /// <summary>
    /// Attack reads EMD_LingGongCSId with first floor 101001, and defence reads EMD_LingYuCSId with
    /// 201001. Any other type returns -1.
    /// </summary>
    private int GetNextJuLingCSbaseId(EJuLingCsType vType)
    {
        int value = -1;
        if (vType == EJuLingCsType.Type_Attack)
        {
            value = GetNextCSId(vType, EMissionDataId.EMD_LingGongCSId, 101001);
        }
        else if (vType == EJuLingCsType.Type_Defence)
        {
            value = GetNextCSId(vType, EMissionDataId.EMD_LingYuCSId, 201001);
        }
        return value;
    }


    /// <summary>
    /// The next floor is the stored value plus one, and a stored 0 gives vMinFloor. The result is
    /// capped at config.Param. Then, if the last three digits are above 9, it moves to floor 1 of
    /// the next thousand. Example: stored 101009 gives 101010, which becomes 102001. A missing
    /// config returns -1.
    /// </summary>
    private int GetNextCSId(EJuLingCsType vType, EMissionDataId vId, int vMinFloor)
    {
        int floor = -1;
        floor = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(vId) + 1;

        if (floor == 1)
        {
            floor = vMinFloor;
        }

        Tab_ClientConfig config = GetTab_ClientConfigByType((int)vType);
        if (config == null)
        {
            return -1;
        }

        if (floor >= config.Param)
        {
            floor = config.Param;
        }


        if (floor % 1000 > 9)
        {
            floor = (floor / 1000 + 1) * 1000 + 1;
        }
        return floor;
    }


    /// <summary>
    /// The enum value 1 reads client config 2400 and 2 reads 2401; -1 or any other value returns
    /// null.
    /// </summary>
    private Tab_ClientConfig GetTab_ClientConfigByType(int jType)
    {
        if (jType == -1)
        {
            return null;
        }

        Tab_ClientConfig config = null;
        if (jType == 1)
        {
            config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2400);
        }
        else if (jType == 2)
        {
            config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2401);
        }

        if (config != null)
        {
            return config;
        }


        return null;
    }
}
