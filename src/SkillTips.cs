/*
 * Fills in and places one shared skill tooltip panel for many kinds of skill and talent. Awake
 * binds every widget by its index in the attribute list, registers the close-tips listener and
 * asks for a frame update timer. Each public Init method reads table rows by id and writes the
 * labels and icon. Most of them also switch which description root is visible, add label heights
 * into the background height, and move the panel beside the given position. Update polls mouse and
 * touch input each frame and closes the tips when input lands off the background. Some state set
 * by one call is read later: UpdateSize reads m_IsJustOne, and the temper button reads CurIndex.
 */
using System;
using Garrevex;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillTips : ComponentBase
{
    /// <summary>
    /// Temper slot index. InitDestinyTemper stores it and ChuiLianBtnClick sends it with its event;
    /// it stays -1 until InitDestinyTemper has run.
    /// </summary>
    private int CurIndex = -1;

    /// <summary>
    /// Root panel that the Init methods move. The public fields below are overwritten in Awake from
    /// the attribute list, so values set in the inspector do not survive.
    /// </summary>
    public GameObject m_MyPanel;

    public UILabel m_SkillName;

    public UISprite m_SkillIcon;

    public UILabel m_SkillDes;

    public UILabel m_SkillDes2;

    public UILabel m_SkillDes3;

    public GameObject m_CDRoot;

    public UILabel m_CDLab;

    public UILabel curCDTime;

    public UILabel curLevelDes;

    public UISprite m_SkillBG;

    /// <summary>
    /// CommonDescRoot, ShengLingDescRoot and ShenTongDescRoot are alternative description layouts.
    /// Most Init methods turn one on and the other two off before filling labels.
    /// </summary>
    GameObject CommonDescRoot;

    GameObject ShengLingDescRoot; //圣灵技能描述  head 
    GameObject ShenTongDescRoot;  //神通技能描述  head 

    UILabel m_SKillLvl;

    GameObject m_SkillRoot1;

    GameObject m_SkillRoot2;

    UILabel m_SkillDesc1;

    UILabel m_DescLabel1;

    UILabel m_SkillDesc2;

    UILabel m_DescLabel2;

    /// <summary>
    /// Set only by InitShengLingSkill and read by UpdateSize. When true, the height leaves out the
    /// second description block and its spacing.
    /// </summary>
    bool m_IsJustOne = false;

    GameObject m_NatalChartCuiLian;

    UISprite m_Cut2;
    UILabel m_CuiLianDesc;
    GameObject m_ItemRoot;
    UIItemCtrl m_CuiLianItemCtrl;
    UILabel m_CanUnLockLabel;
    UIButton m_CuiLianButton;
    GameObject m_CuiLianRedPoint;

    /// <summary>
    /// Layout table holding the ShenTong attribute rows; InitShenTongSkill repositions it after the
    /// rows change state.
    /// </summary>
    private UITable attrTable;

    private AttributeList m_AttriList = null;

    /// <summary>
    /// Ten attribute rows taken from game-object slots 10 to 19, in order. InitShenTongSkill gives
    /// row i the attribute number i + 1.
    /// </summary>
    private List<ShenTongAddAttrItem> AttrItems;

    public override void Awake()
    {
        // Every binding below depends on the index order of the prefab's attribute list. Inserting
        // or reordering an entry there shifts every assignment after it.
        m_AttriList = GetAttrList();
        m_MyPanel = m_AttriList.m_lstGameObj[0];
        m_SkillName = m_AttriList.m_lstLabel[0];
        m_SkillIcon = m_AttriList.m_lstSprite[0];
        m_SkillDes = m_AttriList.m_lstLabel[1];
        m_SkillDes2 = m_AttriList.m_lstLabel[2];
        m_SkillDes3 = m_AttriList.m_lstLabel[3];
        m_CDRoot = m_AttriList.m_lstGameObj[1];
        m_CDLab = m_AttriList.m_lstLabel[4];
        m_SkillBG = m_AttriList.m_lstSprite[1];

        m_Cut2 = m_AttriList.m_lstSprite[2];

        CommonDescRoot = m_AttriList.m_lstGameObj[2];
        ShengLingDescRoot = m_AttriList.m_lstGameObj[3];
        ShenTongDescRoot = m_AttriList.m_lstGameObj[9];

        m_SKillLvl = m_AttriList.m_lstLabel[5];

        m_SkillRoot1 = m_AttriList.m_lstGameObj[4];
        m_SkillRoot2 = m_AttriList.m_lstGameObj[5];

        m_NatalChartCuiLian = m_AttriList.m_lstGameObj[6];
        m_ItemRoot = m_AttriList.m_lstGameObj[7];
        m_CuiLianRedPoint = m_AttriList.m_lstGameObj[8];

        m_SkillDesc1 = m_AttriList.m_lstLabel[6];
        m_DescLabel1 = m_AttriList.m_lstLabel[7];
        m_SkillDesc2 = m_AttriList.m_lstLabel[8];
        m_DescLabel2 = m_AttriList.m_lstLabel[9];
        m_CuiLianDesc = m_AttriList.m_lstLabel[10];

        m_CanUnLockLabel = m_AttriList.m_lstLabel[11];

        curCDTime = m_AttriList.m_lstLabel[12];
        curLevelDes = m_AttriList.m_lstLabel[13];

        AttrItems = new List<ShenTongAddAttrItem>();
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[10]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[11]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[12]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[13]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[14]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[15]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[16]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[17]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[18]));
        AttrItems.Add(CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[19]));

        attrTable = m_AttriList.m_lstGameObj[20].GetComponent<UITable>();

        m_CuiLianButton = m_AttriList.m_lstUIButton[0];
        // The temper button fires ChuiLianBtnClick, which reports CurIndex rather than any value
        // captured here.
        m_CuiLianButton.onClick.Add(new EventDelegate(ChuiLianBtnClick));

        // The temper cost item control sits on the first child of m_ItemRoot; InitDestinyTemper
        // also reads that child's UIWidget height when stacking the panel.
        m_CuiLianItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemRoot.transform.GetChild(0).gameObject);

        // OnEnable is called by hand, so the close-tips listener is already registered by the end
        // of Awake.
        OnEnable();


        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// Pairs with OnDisable: a listener added here must be removed there, so that a disabled tip no
    /// longer reacts to the close event.
    /// </summary>
    public override void OnEnable()
    {
        //关闭tips事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseTips, OnCloseBtnClick);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseTips, OnCloseBtnClick);
    }

    /// <summary>
    /// Runs the outside-click check on every update, so the tip closes itself without a close
    /// button.
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// 神通技能详情
    /// </summary>
    /// <param name="vPos"></param>
    /// <param name="nSkillId"></param>
    public void InitShenTongSkill(Vector3 vPos, int nSkillId)
    {

        // Only the ShenTong layout is shown; the other roots are hidden first so content from an
        // earlier Init call on the same panel does not show through.
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(false);

        ShenTongDescRoot.SetActive(true);


        // Fixed height of the header part. The attribute rows, the level text and the padding are
        // added to this below.
        int height = 158;

        Tab_SkillEx data = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);


        // A missing skill row returns after the roots were already switched, leaving the old
        // labels, background height and position in place.
        if (data == null)
        {
            return;
        }

        m_SkillName.text = data.Name;

        GameManager.gameManager.PlayerDataPool.GetSkillLevel(data.SkillExID - data.SkillExID % 10);

        // The player's level is read only for rows flagged IsShenTong; every other skill is
        // treated as level 0.
        int curLevel = data.IsShenTong ? GameManager.gameManager.PlayerDataPool.GetSkillLevel(data.SkillExID) : 0;

        // The level row id is TheurgyUpID plus the current level. For example, TheurgyUpID 5000 at
        // level 3 reads row 5003, and level 0 reads row 5000 itself.
        Tab_SkillLevel skillLevelData = DataInstance<Tab_SkillLevel>.Instance.GetDataById(data.TheurgyUpID + curLevel);

        Tab_CoolDownTime coolDownTimeData = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(data.CDTimeId);
        // When the cooldown row is missing, curCDTime keeps whatever text it had from before.
        if (coolDownTimeData != null)
        {
            curCDTime.text = (coolDownTimeData.CDTime / 1000).ToString() + StrDictionary.GetClientDictionaryString(60000039);
        }


        curLevelDes.text = data.TheurgyDesc;

        int attDesSpaceHeight = 0;
        // Each of the three level cases runs the same row loop. AttrItem.Init decides whether a
        // row stays active, and only active rows add their CurrentValue label height plus 2 px.
        if (curLevel == 0)
        {
            for (int i = 0; i < AttrItems.Count; i++)
            {
                AttrItems[i].Init(data, i + 1, curLevel, null, true);
                if (AttrItems[i].gameObject.activeSelf)
                {
                    // Each row must have a child named CurrentValue with a UILabel, or this lookup
                    // fails.
                    attDesSpaceHeight += AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height;
                    attDesSpaceHeight += 2;
                }
            }
        }
        else if (skillLevelData != null && skillLevelData.NextLevel > 0)
        {
            for (int i = 0; i < AttrItems.Count; i++)
            {
                AttrItems[i].Init(data, i + 1, curLevel, null, true);
                if (AttrItems[i].gameObject.activeSelf)
                {
                    attDesSpaceHeight += AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height;
                    attDesSpaceHeight += 2;
                }
            }
        }
        else
        {
            for (int i = 0; i < AttrItems.Count; i++)
            {
                AttrItems[i].Init(data, i + 1, curLevel, null, true);
                if (AttrItems[i].gameObject.activeSelf)
                {
                    attDesSpaceHeight += AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height;
                    attDesSpaceHeight += 2;
                }
            }
        }

        // Reposition runs after every row's Init, so the table lays out using the active states
        // just set.
        attrTable.Reposition();

        UIManager.SetSkillIcon(m_SkillIcon, data.Icon, 0);


        // Worked example: two active rows of 24 px and a level text of 40 px give
        // attDesSpaceHeight = (24 + 2) × 2 + 40 + 20 = 112.
        attDesSpaceHeight += curLevelDes.height;

        attDesSpaceHeight += 20;

        // Continuing the example, the height is 158 + 112 + 20 = 290, which becomes the background
        // height.
        height += attDesSpaceHeight;
        height += 20;
        m_SkillBG.height = height;

        // The panel is pushed 235 units toward the screen centre: left when the anchor is right of
        // the origin, right otherwise. It is then moved 88 down.
        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        // The clamp keeps the panel from sinking below a floor that depends on its height. With
        // height 290 the floor is -200, so a y of -300 becomes -200.
        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitNormalTips(Vector3 vPos, int nSkillId)
    {
        // Common layout with no cooldown row and no second or third line; only the description
        // sets the height.
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // Scans every owned skill for the id. A later match overwrites an earlier one, and no
        // match ends as level 0.
        int skilllevel = -1;

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == nSkillId)
            {
                skilllevel = GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel;
            }
        }

        if (skilllevel == -1)
        {
            skilllevel = 0;
        }

        Tab_SkillEx tabData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);

        m_SkillName.text = tabData.Name;
        // GetSkillHurt builds the text; two colour codes inside it are then swapped for two others
        // before display.
        m_SkillDes.text = GetSkillHurt(nSkillId, skilllevel).Replace("43596b", "ffffff").Replace("1851a6", "399ff6");
        UIManager.SetSkillIcon(m_SkillIcon, tabData.Icon, 0);

        // Height is 138 + description height + 13. For example, a 60 px description gives 211.
        height += m_SkillDes.height;

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// Fills TheurgyDesc with up to three values, taken from the first three TheurgyReplaceIDList
    /// entries. Each value is BaseValue + SkillLevelValue + level × TheurgyLevelValue. For example,
    /// base 100, skill value 20 and per-level 15 at level 4 give 100 + 20 + 60 = 180.
    /// </summary>
    string GetSkillHurt(int skillid, int skilllevel)
    {
        string Des;
        Tab_SkillEx data = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillid);
        // The list must hold at least three ids, because all three are read before any null check.
        Tab_SkillCalculate data1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(data.TheurgyReplaceIDList[0]);
        Tab_SkillCalculate data2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(data.TheurgyReplaceIDList[1]);
        Tab_SkillCalculate data3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(data.TheurgyReplaceIDList[2]);
        // Formatting stops at the first missing row. No first row returns an empty string, no
        // second row formats one value, and no third row formats two.
        if (data1 == null)
        {
            return "";
        }
        if (data2 == null)
        {
            Des = string.Format(data.TheurgyDesc, data1.BaseValue + data1.SkillLevelValue + skilllevel * data1.TheurgyLevelValue);
        }
        else if (data3 == null)
        {
            Des = string.Format(data.TheurgyDesc, data1.BaseValue + data1.SkillLevelValue + skilllevel * data1.TheurgyLevelValue, data2.BaseValue + data2.SkillLevelValue + skilllevel * data2.TheurgyLevelValue);
        }
        else
        {
            Des = string.Format(data.TheurgyDesc, data1.BaseValue + data1.SkillLevelValue + skilllevel * data1.TheurgyLevelValue, data2.BaseValue + data2.SkillLevelValue + skilllevel * data2.TheurgyLevelValue, data3.BaseValue + data3.SkillLevelValue + skilllevel * data3.TheurgyLevelValue);
        }

        return Des;
    }

    public void InitChickenLittleTips(Vector3 vPos, int nSkillId)
    {
        // Same flow as InitNormalTips, except that the cooldown row is shown and filled from the
        // skill's CDTimeId.
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        int skilllevel = -1;

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == nSkillId)
            {
                skilllevel = GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel;
            }
        }

        if (skilllevel == -1)
        {
            skilllevel = 0;
        }

        Tab_SkillEx tabData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);

        m_SkillName.text = tabData.Name;
        m_SkillDes.text = GetSkillHurt(nSkillId, skilllevel).Replace("43596b", "ffffff").Replace("1851a6", "399ff6");
        UIManager.SetSkillIcon(m_SkillIcon, tabData.Icon, 0);

        // GetCoolDownTime gives 0 for a missing row, and Mathf.Max turns any negative time into 0
        // before the seconds suffix is added.
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(tabData.CDTimeId)) + Utils.Second);

        height += m_SkillDes.height;

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitStarSoulSkill(Vector3 vPos, int nSkillId)
    {
        // Common layout with the second line enabled by default. It is hidden again below when no
        // replacement or invalidation applies.
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_CDRoot.SetActive(true);
        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(false);

        // Both the star-soul row and its passive row are required. A miss returns with only the
        // roots and line toggles changed.
        Tab_StarSoulSkill vStarSoulData = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(nSkillId);
        if (vStarSoulData == null)
            return;

        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vStarSoulData.PassiveSkillId);
        if (vPassiveData == null)
            return;

        // The replace and invalid passive rows are optional, and which of them exist picks the
        // text for the second line.
        Tab_PassiveSkillBase vPassiveData1 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vStarSoulData.ReplacePassiveSkillId);
        Tab_PassiveSkillBase vPassiveData2 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vStarSoulData.InvalidPassiveSkillId);

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(vPassiveData.CoolDownTime)) + Utils.Second);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId));
        // The description starts at y = -138, under the header. Every later line is placed at the
        // running height and then adds its own height.
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);

        string str = null;
        height += m_SkillDes.height;
        // Only the invalid row present uses text 11805, only the replace row uses 11806, and both
        // use 11807 with the replace name first. With neither, the second line is hidden and str
        // stays null.
        if (vPassiveData1 == null && vPassiveData2 != null)
        {
            str = StrDictionary.GetClientDictionaryString(11805, vPassiveData2.Name);
        }
        else if (vPassiveData1 != null && vPassiveData2 == null)
        {
            str = StrDictionary.GetClientDictionaryString(11806, vPassiveData1.Name);
        }
        else if (vPassiveData1 != null && vPassiveData2 != null)
        {
            str = StrDictionary.GetClientDictionaryString(11807, vPassiveData1.Name, vPassiveData2.Name);
        }
        else
        {
            m_SkillDes2.gameObject.SetActive(false);
        }

        // An 8 px gap goes before the second line. For example, a 60 px description and a 30 px
        // line give 138 + 60 + 8 + 30 + 13 = 249.
        if (!string.IsNullOrEmpty(str))
        {
            height += 8;
            UIManager.SetLabel(m_SkillDes2, str);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }

        GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulIdBySkillId(nSkillId);

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitStarSoulJiBanSkill(Vector3 vPos, int nSkillId, int JiBanId)
    {
        // A negative skill id returns at once, before any widget changes.
        if (nSkillId < 0)
            return;

        int jibanlevel = 0; //羁绊等级
        int jibanstate = 0; //羁绊状态  0:未激活  1:激活  2:满羁绊

        // Without a yoke unit, the state and level stay 0. Level 10 counts as full. IsAllIn adds 5
        // to the level used for lookup and display, so level 4 with IsAllIn becomes 9.
        WELTATROHunJiangJiBanUnit jibandata = GameManager.gameManager.PlayerDataPool.StarSoulData.GetYokeUnit(JiBanId);
        if (jibandata != null)
        {
            if (jibandata.Level == 10)
            {
                jibanstate = 2;
            }
            else
            {
                jibanstate = 1;
            }

            if (jibandata.IsAllIn)
            {
                jibanlevel = jibandata.Level + 5;
            }
            else
            {
                jibanlevel = jibandata.Level;
            }
        }


        Tab_HunJiangJiBanSkill yokeskilldata = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(nSkillId);

        if (yokeskilldata == null)
            return;


        Tab_HunJiangJiBanLevelUp leveldata = null;  //当前等级属性加强
        Tab_HunJiangJiBanLevelUp nextdata = null;   //下阶段等级属性加强

        string curlevel = null;   //当前等级属性加强
        string nextlevel = null;  //下阶段等级属性加强

        // Level rows are keyed JiBanId × 100 + level. For example, JiBanId 12 at level 3 reads row
        // 1203 for now and row 1204 for next.
        switch (jibanstate)
        {
            case 0: //未激活
                curlevel = StrDictionary.GetClientDictionaryString(2001109); //无
                // Inactive yokes show text 2001109 as the current effect and preview level-1 row
                // JiBanId × 100 + 1.
                nextdata = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + 1);
                if (nextdata == null)
                    return;
                nextlevel = nextdata.SkillDesList[0];
                break;
            case 1: //激活
                leveldata = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + jibanlevel);
                if (leveldata == null)
                    return;

                curlevel = leveldata.SkillDesList[0];

                nextdata = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + jibanlevel + 1);
                if (nextdata == null)
                    return;

                nextlevel = nextdata.SkillDesList[0];
                break;
            case 2: //满羁绊
                // At full state no next row is read; the next text is fixed text 2001302.
                leveldata = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + jibanlevel);
                if (leveldata == null)
                    return;

                curlevel = leveldata.SkillDesList[0];
                nextlevel = StrDictionary.GetClientDictionaryString(2001302);
                break;
        }



        // The layout is switched only after every lookup above has succeeded, so a missing row
        // leaves the previous tip unchanged.
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);
        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);


        Tab_HunJiangJiBanSkill vStarSoulData = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(nSkillId);
        if (vStarSoulData == null)
            return;

        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vStarSoulData.PassiveSkillID);
        if (vPassiveData == null)
            return;


        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);
        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));
        UIManager.SetLabel(m_SKillLvl, "Lv." + jibanlevel.ToString());

        // Height starts at 0 here; the 125 added at the end covers the header part of this layout.
        int height = 0;

        // An empty current text leaves m_DescLabel1 with its earlier text and adds none of its
        // height.
        if (!string.IsNullOrEmpty(curlevel))
        {
            UIManager.SetLabel(m_DescLabel1, curlevel);
            height += m_DescLabel1.height;
        }

        height += 30;
        // The second block is placed below the first. For example, a 40 px current text puts it at
        // y = -(40 + 30) = -70.
        m_SkillRoot2.transform.localPosition = new Vector3(0, -height, 0);

        m_SkillDesc2.transform.localPosition = Vector3.zero;
        UIManager.SetLabel(m_DescLabel2, nextlevel);

        height += m_SkillDesc1.height;
        height += m_SkillDesc2.height;
        height += m_DescLabel2.height;

        // Continuing the example, with both headings 20 px and a 40 px next text, the height is 70
        // + 20 + 20 + 40 + 125 = 275.
        height += 125;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitDestinyNatalChartSkill(Vector3 vPos, int index, int curSelectId, int destinyType, bool isMingHunSkill)
    {
        // Common layout with the cooldown row and both extra lines enabled; the second line is not
        // filled anywhere in this method.
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(true);

        // This layout starts from 128, not the 138 the other common-layout methods use.
        int height = 128;

        Tab_PassiveSkillBase passiveSkill = null;
        string des2 = null;

        Tab_DestinyBase vStarSoulData = DataInstance<Tab_DestinyBase>.Instance.GetDataById(curSelectId);
        if (vStarSoulData == null)
            return;

        // For destinyType 1 the skill row comes from the destiny row's PassiveSkillList at
        // position index.
        if (destinyType == 1)
        {
            Tab_DestinySkill skillData = DataInstance<Tab_DestinySkill>.Instance.GetDataById(vStarSoulData.PassiveSkillList[index]);
            if (skillData == null)
                return;
            passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillData.PassiveSkillId);

            if (passiveSkill == null)
                return;

            if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(curSelectId) < skillData.UnLockLevel)
            {
                // The unlock text id depends on the thousands part of the skill id. For example,
                // ID 2015 gives 2015 / 1000 = 2 and text 160059, while ID 1015 gives text 160036.
                int strId = skillData.ID / 1000 == 2 ? 160059 : 160036;
                des2 = "[b8d7ff]" + StrDictionary.GetClientDictionaryString(strId, vStarSoulData.Name, skillData.UnLockLevel) + "[-]";
            }
            else
            {
                int strId = skillData.ID / 1000 == 2 ? 160059 : 160036;
                des2 = "[b8d7ff]" + StrDictionary.GetClientDictionaryString(strId, vStarSoulData.Name, skillData.UnLockLevel) + "[-]";
            }
        }


        UIManager.SetSkillIcon(m_SkillIcon, passiveSkill.Icon, 0);
        UIManager.SetLabel(m_SkillName, passiveSkill.Name);

        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(passiveSkill.CoolDownTime)) + Utils.Second);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(passiveSkill.SkillDescId));
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);

        height += m_SkillDes.height;

        // The unlock line is placed below the description. The background adds 13, but the clamp
        // below uses the height without it.
        if (!string.IsNullOrEmpty(des2))
        {
            UIManager.SetLabel(m_SkillDes3, des2);
            m_SkillDes3.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes3.height;
        }

        m_SkillBG.height = height + 13;

        // MingHun skills always shift right; every other skill uses the usual side rule.
        if (isMingHunSkill)
        {
            vPos.x += 235;
        }
        else if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }

        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitDestinyTemper(Vector3 vPos, int selectId, int index, bool canUnLock, bool isUnLock)
    {
        CurIndex = index;

        // Turns on the temper block and hides the ShengLing and ShenTong roots; CommonDescRoot is
        // left as it was.
        m_NatalChartCuiLian.gameObject.SetActive(true);
        ShengLingDescRoot.gameObject.SetActive(false);

        ShenTongDescRoot.SetActive(false);

        m_CuiLianRedPoint.SetActive(false);


        // Row id is selectId × 1000 + index + 1. For example, selectId 7 with index 2 reads row
        // 7003.
        Tab_DestinyCultureLevelUp data = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById((selectId * 1000) + index + 1);

        if (data == null)
        {
            return;
        }

        Tab_PassiveSkillBase passiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillId);

        if (passiveData == null)
        {
            return;
        }

        UIManager.SetLabel(m_SkillName, passiveData.Name);

        UIManager.SetSkillIcon(m_SkillIcon, passiveData.Icon, 0);

        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(passiveData.CoolDownTime)) + Utils.Second);

        UIManager.SetLabel(m_CuiLianDesc, StrDictionary.GetClientDictionaryString(passiveData.SkillDescId));


        int height = 0;


        // An unlocked slot shows only the description: height is description + 145, the panel
        // moves 35 down, and the cut line and cost item are hidden.
        if (isUnLock)
        {
            height += m_CuiLianDesc.height + 145;
            vPos.y -= 35;
            m_Cut2.gameObject.SetActive(false);

            m_ItemRoot.gameObject.SetActive(false);
        }
        else
        {
            // A locked slot stacks its parts downward: the cut line at -(description + 5), then
            // the item root 60 px below the cut line, then the item widget's height, and finally
            // 250 more.
            height += (m_CuiLianDesc.height + 5);
            m_Cut2.gameObject.SetActive(true);
            m_Cut2.gameObject.transform.localPosition = new Vector3(-170, -height, 0);
            height += (m_Cut2.height + 60);

            m_ItemRoot.gameObject.SetActive(true);
            m_ItemRoot.gameObject.transform.localPosition = new Vector3(0, -height, 0);
            height += m_ItemRoot.transform.GetChild(0).GetComponent<UIWidget>().height;

            // The control's current item is reused when it has one. CleanUp runs before the new id
            // and count are written.
            Games.Item.CItem item = m_CuiLianItemCtrl.Item;
            if (item == null) item = new Games.Item.CItem();
            item.CleanUp();
            item.ItemId = data.CostItemId;
            // The shown count is the backpack total for the cost item, and SetNeedCount supplies
            // the required amount to compare against.
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId);
            m_CuiLianItemCtrl.SetNeedCount(data.CostItemCount, true, false);
            m_CuiLianItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(11000));
            m_CuiLianItemCtrl.SetBtnOnClickNoneBtn();


            if (canUnLock)
            {
                // The red point needs at least the cost. Holding exactly CostItemCount lights it.
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId) >= data.CostItemCount)
                { 
                    m_CuiLianRedPoint.SetActive(true);
                }
                else
                {
                    m_CuiLianRedPoint.SetActive(false);
                }
                UIManager.SetLabel(m_CanUnLockLabel, StrDictionary.GetClientDictionaryString(160048));
            }
            else
            {
                UIManager.SetLabel(m_CanUnLockLabel, StrDictionary.GetClientDictionaryString(160047));
            }

            // Slots 0 and 4 move the panel up 170, and slot 2 moves it down 50. This happens only
            // for locked slots.
            if (index == 0 || index == 4)
            {
                vPos.y += 170;
            }

            if (index == 2)
            {
                vPos.y -= 50;
            }
            height += 250;
        }

        // This method always places the panel 235 to the right, with no side rule and no clamp.
        vPos.x += 235f;

        m_MyPanel.transform.localPosition = vPos;

        m_SkillBG.height = height;
    }

    /// <summary>
    /// Plays a sound effect, then fires the temper event with CurIndex. Before any
    /// InitDestinyTemper call, that value is -1.
    /// </summary>
    void ChuiLianBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, CurIndex);
    }

    /// <summary>
    /// Converts a cooldown row's milliseconds to seconds, so 1500 becomes 1.5. A missing row gives
    /// 0.
    /// </summary>
    float GetCoolDownTime(int nId)
    {
        float TimeCount = 0;
        Tab_CoolDownTime vData = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
        if (vData != null)
        {
            TimeCount = vData.CDTime / 1000.0f;
        }
        return TimeCount;
    }

    public void InitBloodSkill(UnityEngine.Vector3 vPos, int PassiveSkillId, int nId)
    {
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // The blend row supplies only the name used in the lock text; a missing row returns before
        // any label is set.
        Tab_BloodMix vData = DataInstance<Tab_BloodMix>.Instance.GetDataById(nId);
        if (vData == null)
            return;


        Tab_PassiveSkillBase pData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(PassiveSkillId);
        if (pData == null)
            return;



        int height = 138;


        UIManager.SetSkillIcon(m_SkillIcon, pData.Icon, 0);
        UIManager.SetLabel(m_SkillName, pData.Name);
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(pData.CoolDownTime)) + Utils.Second);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(pData.SkillDescId));


        height += m_SkillDes.height;

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(true);

        // The skill counts as unlocked unless the player's blood data has no entry for nId. Locked
        // uses text 2040225 instead of 2040224.
        bool deblocking = true; // 是否解锁 默认解锁

        if (GameManager.gameManager.PlayerDataPool.BloodData.GetBloodMixById(nId) == null)
            deblocking = false;

        // Example: a 60 px description gives 198, and the 12 added here puts the third line at y =
        // -210.
        height += 2;
        height += 10;

        string des = StrDictionary.GetClientDictionaryString(deblocking ? 2040224 : 2040225, vData.Name);

        UIManager.SetLabel(m_SkillDes3, des);

        m_SkillDes3.transform.localPosition = new Vector3(-170, -height, 0);

        // Continuing the example, a 30 px third line gives 240. Taking off 10 and adding 13 gives
        // a background height of 243.
        height += m_SkillDes3.height;
        height -= 10;

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;

    }

    public void InitPassiveSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "")
    {
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        // The cooldown row is shown and the extra lines are hidden; the second line comes back
        // only for a non-empty condition.
        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveSkillId);
        if (vPassiveData == null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(vPassiveData.CoolDownTime)) + Utils.Second);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId));

        height += m_SkillDes.height;

        // The condition line goes 8 px under the description. For example, 138 + 50 + 8 + 24 + 13
        // = 233.
        if (!string.IsNullOrEmpty(nCondition))
        {
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }



        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// War-pet passive tip: no cooldown, a fixed name position, and the panel placed exactly at
    /// vPos, with no side shift or clamp.
    /// </summary>
    public void InitWarPetPassiveSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "")
    {
        m_CDRoot.SetActive(false);
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveSkillId);
        if (vPassiveData == null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId));

        height += m_SkillDes.height;

        // The name moves to (-80, 65). No other Init method in this class sets the name position.
        m_SkillName.transform.localPosition = new Vector3(-80, 65, 0);


        if (!string.IsNullOrEmpty(nCondition))
        {
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }

        

        height += 13;
        m_SkillBG.height = height;

        // vPos is used as given, so the caller must pass the final position.
        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitWarPetRandomSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "")
    {
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        m_SkillName.transform.localPosition = new Vector3(-80, 65, 0);

        // Reads a war-pet talent row instead of a passive skill row; its SkillDesc is a dictionary
        // id.
        Tab_WarPetTalent vPassiveData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(nPassiveSkillId);
        if (vPassiveData == null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(vPassiveData.SkillDesc));

        height += m_SkillDes.height;

        if (!string.IsNullOrEmpty(nCondition))
        {
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitShengLingSkill(Vector3 pos, bool bIsLock, Tab_ShengLingSkill vData)
    {

        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);


        // vData must be non-null, because its PassiveSkillId is read before any check.
        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId);
        if (vPassiveData == null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        m_SkillName.text = vPassiveData.Name;

        // A locked skill shows text 1662360 in the level label; an unlocked one shows "Lv." and
        // its level.
        if (bIsLock)
        {
            m_SKillLvl.text = StrDictionary.GetClientDictionaryString(1662360);
        }
        else
        {
            m_SKillLvl.text = "Lv." + vData.SkillLevel.ToString();
        }

        int nLevel;
        Tab_PassiveSkillBase vNextData;
        // nLevel is the highest level reached by consecutive passive ids, and vNextData is the row
        // at that level.
        bool bIsFullLevel = IsFullLevel(vData, out nLevel, out vNextData);


        // Both blocks are hidden first, and each case below re-enables the ones it fills.
        m_SkillRoot1.SetActive(false);
        m_SkillRoot2.SetActive(false);

        // Three cases follow. Locked shows the current text plus the highest-level preview. Full
        // level shows only the current text and sets m_IsJustOne. Any other level shows the
        // current text plus the next level.
        if (bIsLock)
        {
            m_IsJustOne = false;
            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662361);
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId);
            m_SkillRoot2.SetActive(true);
            // A locked skill previews its highest level. With no later rows, its own row is shown.
            m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nLevel.ToString();
            m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData != null ? vNextData.SkillDescId : vPassiveData.SkillDescId);
        }
        else if (bIsFullLevel)
        {
            m_IsJustOne = true;
            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel.ToString();
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId);
        }
        else
        {
            m_IsJustOne = false;
            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel.ToString();
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vPassiveData.SkillDescId);

            // The next level equals nLevel only when exactly one higher row exists, so vNextData
            // is that row. Otherwise row PassiveSkillId + 1 is read directly and text 1662364 is
            // used.
            if (vData.SkillLevel + 1 == nLevel)
            {
                m_SkillRoot2.SetActive(true);
                m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nLevel.ToString();
                m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            }
            else
            {
                // For example, level 3 with rows at +1 and +2 gives nLevel 5. Since 3 + 1 ≠ 5,
                // this branch reads row +1 for level 4.
                vNextData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId + 1);
                m_SkillRoot2.SetActive(true);
                m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662364) + (vData.SkillLevel + 1).ToString();
                m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            }
        }

        // UpdateSize relies on m_IsJustOne and the label texts set above, so it must run after
        // them.
        UpdateSize(pos);
    }

    /// <summary>
    /// Walks passive ids upward from PassiveSkillId + 1 while rows exist, for at most 100 steps. It
    /// returns true only when no higher row exists. For example, level 2 with id 500, rows 501 and
    /// 502 present and 503 missing gives nLevel 4, vNextData 502 and false.
    /// </summary>
    bool IsFullLevel(Tab_ShengLingSkill vData, out int nLevel, out Tab_PassiveSkillBase vNextData)
    {
        bool bIsLevel = false;
        vNextData = null;
        nLevel = vData.SkillLevel;
        int PassiveSkillId = vData.PassiveSkillId + 1;
        for (int i = 0; i < 100; i++)
        {
            Tab_PassiveSkillBase MagicItemData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(PassiveSkillId);
            if (MagicItemData == null)
                break;

            vNextData = MagicItemData;
            ++PassiveSkillId;
            ++nLevel;
        }

        if (vData.SkillLevel == nLevel)
            bIsLevel = true;

        return bIsLevel;
    }

    /// <summary>
    /// Sizes and places the ShengLing layout. Example with one block and a 50 px text: 166 + 50 +
    /// 13 = 229.
    /// </summary>
    public void UpdateSize(Vector3 vPos)
    {
        int height = 166;
        if (m_IsJustOne)
        {
            height += m_DescLabel1.height;
        }
        else
        {
            height += m_DescLabel1.height;
            height += 28;
            // With two blocks, the second starts at -(first text + 40). A 50 px first text puts it
            // at -90, and a 40 px second text makes the height 166 + 50 + 28 + 40 + 13 = 297.
            m_SkillRoot2.transform.localPosition = new Vector3(0f, -(m_DescLabel1.height + 15 + 25), 0f);
            height += m_DescLabel2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        //  移动位置处理
        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitDestinyBloodSkill(Vector3 vPos, int destinyBloodSkillId, int level)
    {
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);

        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // The description row is used without a null check, so destinyBloodSkillId must exist in
        // the table.
        Tab_DestinyBloodSkillDes vPassiveData = DataInstance<Tab_DestinyBloodSkillDes>.Instance.GetDataById(destinyBloodSkillId);

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vPassiveData.Name);

        UIManager.SetLabel(m_SKillLvl, "Lv." + level.ToString());

        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));

        string des1 = "";
        string des2 = "";

        // Level 0 shows fixed text 2001109 as the current effect; no values are computed for it.
        if (level == 0)
        {
            des1 = StrDictionary.GetClientDictionaryString(2001109);
        }
        else
        {
            // Each of the four values is BasicValueList[k] + DescParamList[k] × (level - 1). For
            // example, base 10 and step 5 at level 3 give 20 now, and 25 for the next level below.
            // Both lists need four entries.
            des1 = StrDictionary.GetClientDictionaryString(vPassiveData.StrDicID,
           vPassiveData.BasicValueList[0] + (vPassiveData.DescParamList[0] * (level - 1)),
           vPassiveData.BasicValueList[1] + (vPassiveData.DescParamList[1] * (level - 1)),
           vPassiveData.BasicValueList[2] + (vPassiveData.DescParamList[2] * (level - 1)),
           vPassiveData.BasicValueList[3] + (vPassiveData.DescParamList[3] * (level - 1)));
        }

        // Below MaxLevel the next text uses the same formula with level in place of level - 1. At
        // or above MaxLevel it shows fixed text 2001302.
        if (level < vPassiveData.MaxLevel)
        {
            des2 = StrDictionary.GetClientDictionaryString(vPassiveData.StrDicID,
             vPassiveData.BasicValueList[0] + (vPassiveData.DescParamList[0] * (level)),
             vPassiveData.BasicValueList[1] + (vPassiveData.DescParamList[1] * (level)),
             vPassiveData.BasicValueList[2] + (vPassiveData.DescParamList[2] * (level)),
             vPassiveData.BasicValueList[3] + (vPassiveData.DescParamList[3] * (level)));
        }
        else
        {
            des2 = StrDictionary.GetClientDictionaryString(2001302);
        }


        UIManager.SetLabel(m_DescLabel1, des1);
        UIManager.SetLabel(m_DescLabel2, des2);


        // Example: headings of 20 px and texts of 40 px place the second block at y = -(20 + 40 +
        // 10) = -70 and make the height 70 + 20 + 40 + 145 = 275.
        int height = 0;
        height += m_SkillDesc1.height;
        height += m_DescLabel1.height;
        height += 10;
        m_SkillRoot2.transform.localPosition = Vector3.down * height;
        height += m_SkillDesc2.height;
        height += m_DescLabel2.height;
        height += 145;

        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;

    }

    public void InitShenWangDianSkill(Vector3 vPos, int vFetterId, int level)
    {

        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);

        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // The fetter row and its passive row are both required; a miss returns with only the roots
        // and line toggles changed.
        Tab_HuanJingJiBan vFetterData = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(vFetterId);
        if (vFetterData == null)
            return;

        int nPassiveId = vFetterData.PassiveSkillId;

        Tab_PassiveSkillBase vPassiveData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveId);
        if (vPassiveData == null)
            return;

        UIManager.SetSkillIcon(m_SkillIcon, vPassiveData.Icon, 0);
        UIManager.SetLabel(m_SkillName, vFetterData.SkillTitle);

        UIManager.SetLabel(m_SKillLvl, "Lv." + level.ToString());

        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));

        string des1 = "";
        string des2 = "";

        if (level == 0)
        {
            des1 = StrDictionary.GetClientDictionaryString(2001109);
        }
        else
        {
            // The current text is the row's SkillInfo and the title is its SkillTitle; only the
            // icon comes from the passive row.
            des1 = vFetterData.SkillInfo;
        }

        // The next level is the row with id vFetterId + 1. If it does not exist, the level is
        // treated as maxed and text 2001302 is shown.
        Tab_HuanJingJiBan vNextData = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(vFetterId + 1);
        if (vNextData != null)
        {
            des2 = vNextData.SkillInfo;
        }
        else
        {
            des2 = StrDictionary.GetClientDictionaryString(2001302);
        }


        UIManager.SetLabel(m_DescLabel1, des1);
        UIManager.SetLabel(m_DescLabel2, des2);

        int height = 0;
        height += m_SkillDesc1.height;
        height += m_DescLabel1.height;
        height += 10;
        m_SkillRoot2.transform.localPosition = Vector3.down * height;
        height += m_SkillDesc2.height;
        height += m_DescLabel2.height;
        height += 145;

        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    public void InitChangeJobSkill(Vector3 vPos, string nSkillName, string nSkillIcon, string nSkillDesc, string nCondition)
    {
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        int height = 138;

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(false);

        UIManager.SetSkillIcon(m_SkillIcon, nSkillIcon, 0);
        UIManager.SetLabel(m_SkillName, nSkillName);
        // The texts come straight from the caller; no table is read in this method.
        UIManager.SetLabel(m_SkillDes, nSkillDesc);
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);
        height += m_SkillDes.height;

        if (!string.IsNullOrEmpty(nCondition))
        {
            height += 8;
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0)
        {
            vPos.x -= 235;
        }
        else
        {
            vPos.x += 235;
        }
        vPos.y -= 88;

        if (vPos.y < height - 490)
        {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// Closes the tips when input lands anywhere except the background's collider. The editor and
    /// standalone builds poll the left mouse button, and other platforms poll touches.
    /// </summary>
    void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isclose = true;
                Vector3 touchPosition = Input.mousePosition;
                // RaycastAll returns every collider along the ray, so the background still counts
                // when other UI colliders lie in front of it.
                RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touchPosition));
                foreach (var item in hits)
                {
                    if (item.collider.gameObject == m_SkillBG.gameObject)
                    {
                        isclose = false;
                        break;
                    }
                }

                if (isclose)
                    OnCloseBtnClick();
            }
        }
        else if (Input.touchCount > 0)
        {
            // Any touch in the Moved, Ended or Stationary phase keeps the tip open and stops the
            // scan, so a finger already resting on screen never closes it.
            bool isclose = true;
            for (int i = 0; i < Input.touchCount; i++)
            {
                var Touch = Input.GetTouch(i);
                // Only touches in Began or Canceled reach the raycast. The tip closes when every
                // touch is in one of those phases and none of them hits the background.
                if (Touch.phase == TouchPhase.Moved || Touch.phase == TouchPhase.Ended || Touch.phase == TouchPhase.Stationary)
                {
                    isclose = false;
                    break;
                }

                RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(Touch.position));
                foreach (var item in hits)
                {
                    if (item.collider.gameObject == m_SkillBG.gameObject)
                    {
                        isclose = false;
                        break;
                    }
                }
                if (isclose == false)
                    break;
            }

            if (isclose)
                OnCloseBtnClick();
        }
    }

    /// <summary>
    /// Closes UI 327 and 591 when they are open, and fires the common item tips close event. It
    /// then schedules the yoke-tips close event.
    /// </summary>
    void OnCloseBtnClick()
    {
        if (UIManager.GetUIByUIInfo(327) != null)
        {
            UIManager.CloseUI(327);
        }

        if (UIManager.GetUIByUIInfo(591) != null)
        {
            UIManager.CloseUI(591);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyCloseCommonItemTips);
        AddAndProcessCoroutine(DelayCloseTips());
    }

    /// <summary>
    /// The yoke-tips close event fires 0.2 s later, in scaled time, after the other closes have
    /// run.
    /// </summary>
    IEnumerator DelayCloseTips()
    {
        yield return new WaitForSeconds(0.2f);
        CEventManager.Instance.FireEvent(EEventType.Event_StarSoulCloseJiBanSkillTips);
    }
}
