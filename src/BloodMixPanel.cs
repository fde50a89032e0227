/*
 * Shows the blood mix chart: seven node buttons, the links between them, and for the selected node
 * its attributes, passive skills, combat power, conditions and activation cost. Awake resolves the
 * inspector slots, registers two events and builds the chart for the player's MenPai.
 * UpdateMixPanel then refreshes every section from SelectBloodIndex and the player's BloodData. A
 * node click changes the selection and the mix button sends CG_BloodMis_Ask for it.
 * Event_UpdataBloodMis with the activated ID runs MixSuc, which refreshes the panel and plays the
 * unlock and skill effects. A node counts as activated when BloodData returns a record for its ID.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Garrevex;
using UnityEngine;
using Games.Item;
using Games.Blood;
using Object = UnityEngine.Object;

public class BloodMixPanel : ComponentBase
{
    //四个属性
    //等级限制
    private UILabel m_LevelLimit;
    //混沌限制
    private UILabel m_MixLimit;
    //属性名
    private UILabel[] m_MixAttrName;
    private UILabel[] m_MixAttrValue;
    //等级
    private UILabel m_Level;
    //智慧
    private GameObject m_ZhiHuiMix;

    //技能Grid
    private UIGrid m_MixSkillGrid;

    //技能的預制件
    private GameObject m_MixObj;

    //条件是否满足
    private GameObject m_Limit;

    //智慧显示
    private GameObject m_ZhiHui;

    //未激活显示
    private GameObject m_NoAct;

    //激活
    private GameObject Act;

    //激活按钮
    private GameObject m_MixBtn;

    //花费物品栏
    private UIItemCtrl CostItem;

    //开启红点
    private GameObject m_Red_MixItem;

    //混沌7个按钮
    private BloodMixItem[] m_MixItemList;

    //6个连线
    private GameObject[] m_Line;

    //特效连线
    private GameObject m_lineEffect;
    
    //Combat
    private CombatShow combatMix;

    //星图
    private GameObject m_XingPanel1;
    private GameObject m_XingPanel2;
    private GameObject m_XingPanel3;
    private GameObject m_XingPanel4;

    //星图父级
    private GameObject m_LeftPanel;

    //当前选择的页面
    private int SelectBloodIndex = -1;

    //预备激活的
    private int NowExp;
    private int OldExp;
    private int NowLevel;
    private int OldLevel;
    private GameObject itemRoot02;
    /// <summary>
    /// Order matters: InitAttr must fill the slots before InitPanel uses m_LeftPanel, m_Line and
    /// combatMix, and OnEnable is called here to register the event handlers.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        InitPanel();
    }

    private void InitAttr()
    {
        // Objects 0-17, labels 0-10 and button 0 are mapped by position, so reordering them in the
        // inspector rewires the panel.
        AttributeList vAttrList = GetAttrList();
        List<GameObject> vObjList = vAttrList.m_lstGameObj;
        m_MixItemList = new BloodMixItem[7];
        m_Line = new GameObject[6];
        m_ZhiHuiMix = vObjList[0];
        m_MixSkillGrid = vObjList[1].GetComponent<UIGrid>();
        m_MixObj = vObjList[2];
        m_Limit = vObjList[3];
        m_ZhiHui = vObjList[4];
        m_NoAct = vObjList[5];
        Act = vObjList[6];
        m_MixBtn = vObjList[7];
        CostItem = CheckAndAddComp<UIItemCtrl>(vObjList[8]);
        m_Red_MixItem = vObjList[9];
        // Instantiates the prefab in slot 11 under slot 10 and keeps its CombatShow for
        // InitPowerByMix.
        combatMix = CheckAndAddComp<CombatShow>(NGUITools.AddChild(vObjList[10],vObjList[11]));
        m_lineEffect = vObjList[12];
        m_LeftPanel = vObjList[13];
        m_XingPanel1 = vObjList[14];
        m_XingPanel2 = vObjList[15];
        m_XingPanel3 = vObjList[16];
        m_XingPanel4 = vObjList[17];


        List<UILabel> vLabelList = vAttrList.m_lstLabel;
        m_MixAttrName = new UILabel[4];
        m_MixAttrValue = new UILabel[4];
        m_LevelLimit = vLabelList[0];
        m_MixLimit = vLabelList[1];
        m_MixAttrName[0] = vLabelList[2];
        m_MixAttrName[1] = vLabelList[3];
        m_MixAttrName[2] = vLabelList[4];
        m_MixAttrName[3] = vLabelList[5];
        m_Level = vLabelList[6];
        m_MixAttrValue[0] = vLabelList[7];
        m_MixAttrValue[1] = vLabelList[8];
        m_MixAttrValue[2] = vLabelList[9];
        m_MixAttrValue[3] = vLabelList[10];
        
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickMixBtn));
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public void OnClickMixBtn() 
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) EUISourceAudio.Sound_UIBlood);
        NetworkSystem.Instance.SendMessage(new CG_BloodMis_Ask()
        {
            Id = SelectBloodIndex,
        });
    }

    private void InitPanel() 
    {
        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        GameObject XingObj = null;
        // MenPai 10, 20 and 30 each pick their own chart prefab; any other value uses the fourth.
        if (MenPai == 10)
        {
            XingObj = m_XingPanel1;
        }
        else if(MenPai == 20)
        {
            XingObj = m_XingPanel2;
        }
        else if (MenPai == 30)
        {
            XingObj = m_XingPanel3;
        }
        else
        {
            XingObj = m_XingPanel4;
        }

        GameObject Xing = NGUITools.AddChild(m_LeftPanel, XingObj);
        Xing.SetActive(true);
        Transform Btns = Xing.transform.Find("BtnList");
        if (Btns != null) 
        {
            // Btn1..Btn7 fill slots 0-6, so node ID N is driven by the item on BtnN.
            for (int i = 0; i < 7; i++) 
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("Btn");
                str.Append(i + 1);
                string path = str.ToString();
                MyStrBuilder.Recycle(str);
                GameObject btn = Btns.Find(path).gameObject;
                if (btn != null)
                {
                    m_MixItemList[i] = CheckAndAddComp<BloodMixItem>(btn);
                }
            }
        }
        // ExpBar1..ExpBar6 fill the six link slots; each slot keeps the EffectRoot under that
        // bar's CurExp child.
        for (int i = 0; i < 6; i++)
        {
            StringBuilder str = MyStrBuilder.Get();
            str.Append("ExpBar");
            str.Append(i + 1);
            string path = str.ToString();
            MyStrBuilder.Recycle(str);
            Transform trans = Xing.transform.Find(path);
            if (trans != null) 
            {
                m_Line[i] = trans.Find("CurExp/EffectRoot").gameObject;
            }
        }
        NowExp = GameManager.gameManager.PlayerDataPool.BloodData.Exp;
        NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        OldExp = NowExp;
        OldLevel = NowLevel;
        FirstSelectIndex();
        UpdateMixPanel();
        InitEffect();
    }

    public void InitEffect() 
    {
        for(int i = 0; i < 6;i++) 
        {
            // One copy of the line effect goes under each link holder; InitMixLine then shows,
            // hides or scales these holders.
            NGUITools.AddChild(m_Line[i],m_lineEffect, true);
        }
    }

    public void UpdateMixPanel() 
    {
        // Level rows are keyed as node ID * 1000 + 1; for example, node 3 reads Tab_BloodMixLevel
        // 3001, the same key InitMixAtt uses.
        InitPowerByMix(SelectBloodIndex * 1000 + 1);
        InitMixAtt();
        InitMixSkill();
        InitBottom();
        InitActEff();
        InitMixLine();
    }

    public void MixSuc(int MixId)
    {
        Tab_BloodMix mix = DataInstance<Tab_BloodMix>.Instance.GetDataById(MixId);
        if (mix != null) 
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString_WithNameSex(3434, mix.Name));
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        UpdateMixPanel();
        // Items are stored at ID - 1, so MixId 4 plays the unlock effect on the item for Btn4.
        m_MixItemList[MixId - 1].SetUnlockEffect(true);
        // Runs after UpdateMixPanel has rebuilt the grid, so the effect plays on the selected
        // node's current skill entries.
        for (int i = 0;i < m_MixSkillGrid.GetChildList().Count;i++)
        {
            GameObject go = m_MixSkillGrid.GetChildList()[i].gameObject;
            BloodSkillItem skillItem = CheckAndAddComp<BloodSkillItem>(go);
            skillItem.PlaySkillEffect();
        }
    }

    /// <summary>
    /// 找到合适的选中项
    /// </summary>
    public void FirstSelectIndex() 
    {
        // Picks the first node in table order that has no BloodData record; if all are activated,
        // the last row's ID is kept.
        List<Tab_BloodMix> mixList = GetBloodMixList();
        if (mixList.Count > 0)
        {
            SelectBloodIndex = mixList[mixList.Count - 1].ID;
            for (int i = 0; i < mixList.Count; i++) 
            {
                if (JugleIsMix(mixList[i].ID) == false)
                {
                    SelectBloodIndex = mixList[i].ID;
                    return;
                }
            }
        }
    }

    public void InitMixLine() 
    {
        int Level = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        List<Tab_BloodMix> mixList = GetBloodMixList();
        if (mixList.Count > 0)
        {
            // Link i-1 joins rows i-1 and i; its fill is the player's progress from the lower
            // row's level requirement to the upper one's, for example requirements 20 and 30 at
            // level 25 give 0.5.
            for (int i = 1; i < mixList.Count; i++) 
            {
                int MaxNum = mixList[i].LevelUpConditionValueList[0];
                int MixNum = mixList[i - 1].LevelUpConditionValueList[0];
                m_Line[i-1].transform.parent.GetComponent<UIProgressBar>().value = ((float)(Level - MixNum)) / ((float)(MaxNum - MixNum));
                // The effect overlay shows only at GameFrameQuality 4; otherwise only the progress
                // bar shows progress.
                if (PlayerPreferenceData.GameFrameQuality == 4)
                {
                    // Above the upper requirement the overlay is full size, at or below the lower
                    // one it is hidden, and between them its Y scale is the same fraction as the
                    // bar.
                    if (Level > MaxNum)
                    {
                        m_Line[i - 1].SetActive(true);
                        m_Line[i - 1].transform.localScale = Vector3.one;
                    }
                    else if (Level <= MixNum)
                    {
                        m_Line[i - 1].SetActive(false);
                    }
                    else 
                    {
                        m_Line[i - 1].SetActive(true);
                        m_Line[i - 1].transform.localScale = new Vector3(1, ((float)(Level - MixNum)) / ((float)(MaxNum - MixNum)), 1);
                    }
                }
                else 
                {
                    m_Line[i - 1].SetActive(false);
                }
            }
        }
    }

    //获取混沌的列表
    private List<Tab_BloodMix> GetBloodMixList()
    {
        List<Tab_BloodMix> mixList = new List<Tab_BloodMix>();
        List<Tab_BloodMix> List = DataInstance<Tab_BloodMix>.Instance.ListData;
        for (int i = 0; i < List.Count; i++)
        {
            Tab_BloodMix mix = List[i];
            mixList.Add(mix);
        }
        return mixList;
    }

    public void InitActEff() 
    {
        List<Tab_BloodMix> mixList = GetBloodMixList();
        if (mixList.Count > 0)
        {
            int bloodLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
            for (int i = 0; i < mixList.Count; i++)
            {
                int index = mixList[i].ID;
                // Activation and level unlock are separate: a node can be reached by level but not
                // yet activated.
                bool isAct = JugleIsMix(index);
                m_MixItemList[index - 1].SetIsActivity(isAct);
                // True when the level meets the requirement, so the lock sprite shows for its
                // negation. The activation effect shows only for reached nodes without a record,
                // for example level 40 against 30.
                bool isLock = bloodLevel >= mixList[i].LevelUpConditionValueList[0];
                m_MixItemList[index - 1].SetLock(!isLock);
                m_MixItemList[index - 1].SetActEff(!isAct && isLock);
                m_MixItemList[index - 1].SetSelect(index == SelectBloodIndex);
                Tab_BloodMix mix = DataInstance<Tab_BloodMix>.Instance.GetDataById(index);
                m_MixItemList[index - 1].SetConditionInfo(mix);
            }
        }
    }

    public void OnClickBloodMisBtn()
    {

    }

    public bool JugleIsMix(int Index) 
    {
        Games.Blood.BloodData bloodData = GameManager.gameManager.PlayerDataPool.BloodData;
        BloodMix bloodMix = bloodData.GetBloodMixById(Index);
        if (bloodMix == null)
        {
            return false;
        }
        return true;
    }

    public void InitBottom()
    {
        Tab_BloodMix mix = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
        int Level = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        // Cleared when the level requirement or the prerequisite node is unmet; InitCostItem uses
        // it to decide whether the mix button shows.
        bool vIsSucc = true;
        if (mix != null) {
            //填等级限制
            string levelStr = null;
            string mixStr = null;
            // One colour tag marks an unmet level and another a met one; level 25 against 30
            // yields the first tag, the label text and "： 25/30".
            if (Level < mix.LevelUpConditionValueList[0]) {
                levelStr = "[F93F4C]";
                vIsSucc = false;
            } else {
                levelStr = "[34BA45]";
            }

            StringBuilder str = MyStrBuilder.Get();
            str.Append(levelStr);
            str.Append(StrDictionary.GetClientDictionaryString(1671041));
            str.Append("： ");
            str.Append(Level);
            str.Append("/");
            str.Append(mix.LevelUpConditionValueList[0]);
            string newStr = str.ToString();
            MyStrBuilder.Recycle(str);
            levelStr = newStr;

            m_LevelLimit.text = levelStr;
            //填混沌限制
            if (mix.LevelUpConditionValueList[1] != -1)
            {
                Tab_BloodMix fMix = DataInstance<Tab_BloodMix>.Instance.GetDataById(mix.LevelUpConditionValueList[1]);
                if (JugleIsMix(mix.LevelUpConditionValueList[1]))
                {
                    mixStr = "[34BA45]";
                }
                else
                {
                    mixStr = "[F93F4C]";
                    vIsSucc = false;
                }
                if (fMix != null) {
                    mixStr = mixStr + StrDictionary.GetClientDictionaryString(1671040) + fMix.Name;
                }
            }
            else {
                mixStr = StrDictionary.GetClientDictionaryString(1671039);
            }
            m_MixLimit.text = mixStr;
        }

        // Once a node is activated, the cost item, button and ZhiHui marker are hidden. m_NoAct is
        // hidden as well.
        if (JugleIsMix(SelectBloodIndex)) 
        {
            //如果开启了就只显示已经开启啊
            m_NoAct.SetActive(false);
            CostItem.gameObject.SetActive(false);
            m_MixBtn.SetActive(false);
            m_ZhiHuiMix.SetActive(false);
            Act.SetActive(true);

        } else {
            m_NoAct.SetActive(true);
            m_ZhiHuiMix.SetActive(true);
            Act.SetActive(false);
            CostItem.gameObject.SetActive(true);
            InitCostItem(vIsSucc);
        }
    }

    public void InitCostItem(bool bIsSucc) 
    {
        Tab_BloodMix mix = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
        if (mix == null)
        {
            return;
        }

        int costCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mix.CostItemID);
        CItem cItem = new CItem();
        cItem.ItemShowGetPath = true;
        cItem.ItemId = mix.CostItemID;
        cItem.ItemCount = costCount;
        CostItem.SetNeedCount(mix.CostItemCount);
        CostItem.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.Item_BagCoping));
        CostItem.SetBtnOnClickNoneBtn();
        // Too few items hide the button and the red dot whatever bIsSucc is, for example 2 held
        // against 3 needed; with enough items, bIsSucc alone decides.
        if (costCount < mix.CostItemCount)
        {
            m_Red_MixItem.SetActive(false);
            m_MixBtn.SetActive(false);
            m_ZhiHui.SetActive(true);
            return;
        }

        if (bIsSucc)
        {
            m_Red_MixItem.SetActive(true);
            m_MixBtn.SetActive(true);
            m_ZhiHui.SetActive(false);
        }
        else
        {
            m_Red_MixItem.SetActive(false);
            m_MixBtn.SetActive(false);
            m_ZhiHui.SetActive(true);
        }
    }

    //设置显示页数
    public void SetSelectIndex(int NewIndex) 
    {
        // Stops pending skill effects on the old entries before the grid is rebuilt for the new
        // node.
        for (int i = 0; i < m_MixSkillGrid.GetChildList().Count; i++)
        {
            GameObject go = m_MixSkillGrid.GetChildList()[i].gameObject;
            BloodSkillItem skillItem = CheckAndAddComp<BloodSkillItem>(go);
            skillItem.RemoveSkillEffect();
        }
        SelectBloodIndex = NewIndex;
        UpdateMixPanel();
    }

    /// <summary>
    /// 填属性面板
    /// </summary>
    public void InitMixAtt()
    {
        Tab_BloodMixLevel bLevel = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(SelectBloodIndex * 1000 + 1);
        BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;
        int attrCount = 0;
        // All four name labels are shown first and the unused ones are hidden at the end, so a
        // node with fewer attributes keeps no stale rows.
        for (int i = 0; i < 4; i++)
        {
            m_MixAttrName[i].gameObject.SetActive(true);
        }
        if (bLevel != null) 
        {
            for (int i = 0; i < bLevel.AttrIdList.Count; i++)
            {
                // -1 marks an empty attribute slot, and at most four filled slots are shown.
                if (bLevel.AttrIdList[i] != -1)
                {
                    Tab_StrDictionary attri = DataInstance<Tab_StrDictionary>.Instance.GetDataById(bLevel.AttrIdList[i]);
                    if (attri == null)
                    {
                        return;
                    }
                    if (attrCount < 4)
                    {
                        // Two-part names get filler text between the parts inside a zero-alpha
                        // NGUI colour tag, which adds space without showing any text.
                        if (attri.StrDictionary.Length == 2)
                        {
                            StringBuilder str = MyStrBuilder.Get();
                            str.Append(attri.StrDictionary[0]);
                            str.Append("[00000000]哈哈[-]");
                            str.Append(attri.StrDictionary[1]);
                            str.Append("：");
                            string path = str.ToString();
                            MyStrBuilder.Recycle(str);

                            m_MixAttrName[attrCount].text = path;
                        }
                        else
                        {
                            m_MixAttrName[attrCount].text = attri.StrDictionary + "：";
                        }

                        // The value and the ID come from the same position i, so AttrIdList and
                        // AttrValueList must be parallel.
                        m_MixAttrValue[attrCount].text = "+" + UIManager.GetAttrValueTxt(bLevel.AttrValueList[i], (EPropertyType)bLevel.AttrIdList[i], EAttrValueType.Int);
                        attrCount++;
                    }
                }
            }
        }
        

        // For example, three shown attributes leave attrCount at 3, which hides only the fourth
        // label.
        for (int i = attrCount; i < 4; i++) 
        {
            m_MixAttrName[i].gameObject.SetActive(false);
        }
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(StrDictionary.GetClientDictionaryString(1671038));
        builder.Append("： ");
        builder.Append(data.Level);
        string vLevel = builder.ToString();
        MyStrBuilder.Recycle(builder);
        m_Level.text = vLevel;
    }

    /// <summary>
    /// 填技能面板
    /// </summary>
    public void InitMixSkill() 
    {
        // Previous entries are hidden first; GetChild then supplies one entry built from the
        // m_MixObj template for each positive skill ID.
        NGUITools.HideChildren(m_MixSkillGrid, itemRoot02);
        Tab_BloodMix mix = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
        int skillCount = 0;
        if (mix != null)
        {
            for (int i = 0; i < mix.PassiveSkillList.Count; i++) 
            {
                // Skills show as locked until the node is activated.
                bool IsMix = JugleIsMix(mix.ID);
                if (mix.PassiveSkillList[i] > 0) 
                {
                    GameObject go = NGUITools.GetChild(m_MixSkillGrid.gameObject, itemRoot02, m_MixObj);
                    BloodSkillItem skillItem = CheckAndAddComp<BloodSkillItem>(go);
                    skillItem.InitSkillItem(mix.PassiveSkillList[i], !IsMix, SelectBloodIndex);
                    skillCount++;
                }
            }
        }
        m_MixSkillGrid.Reposition();
    }

    //战力
    public void InitPowerByMix(int Index)
    {
        Tab_BloodMixLevel tMix = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(Index);
        if(tMix != null)
        {
            int power = 0;
            for (int i = 0;i < tMix.AttrIdList.Count;i++)
            {
                // Negative IDs are empty slots; each attribute adds its value times its power
                // ratio, truncated per attribute, so 100 at a ratio of 1.5 adds 150.
                if (tMix.AttrIdList[i] >= 0) 
                {
                    Tab_AttrPowerBase pBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tMix.AttrIdList[i]);
                    if (pBase != null) 
                    {
                        power += (int)(tMix.AttrValueList[i] * pBase.Ratio);
                    }
                }
            }
            // combatMix is updated only when the level row exists, so a missing row leaves the
            // previous value on screen.
            combatMix.SetCombat(power);
        }
    }

    public override void OnEnable()
    {
        // Both handlers receive a node ID; OnDisable removes the same pairs.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataBloodMis, MixSuc);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BloodMisOnClick, SetSelectIndex);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataBloodMis, MixSuc);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BloodMisOnClick, SetSelectIndex);
    }

}
