/*
 * Displays one bond row: its title, up to four card slots, attribute lines for the current and
 * next level, a status line, and a level-up button with a red point and effect. JiBanPanel calls
 * Init whenever it binds the item to a bond ID. After that the item listens for two int events and
 * acts only when the payload equals m_jiBanId: UpdateInfo redraws everything except the title and
 * effect, and UpdateBtnRedPoint redraws the red point, effect and status line. Rows come from
 * Tab_JiBanAttrLevelUp at ID*100+level-1, and a missing next row means max level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class JiBanTableItem : ComponentBase
{
    /// <summary>
    /// Caches the card data and binds the widgets, then registers the event handlers through
    /// OnEnable.
    /// </summary>
    public override void Awake()
    {
        this.m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        this.SetAttributes();
        this.OnEnable();
    }

    public override void OnEnable()
    {
        // Both handlers take a bond ID and ignore events for any other bond.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, new Action<int>(this.UpdateInfo));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemBtn, new Action<int>(this.UpdateBtnRedPoint));
    }

    public override void OnDisable()
    {
        // New delegates over the same method and instance compare equal, so these calls remove the
        // handlers added in OnEnable.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, new Action<int>(this.UpdateInfo));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemBtn, new Action<int>(this.UpdateBtnRedPoint));
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Binds by position in the AttributeList. Objects 0 to 3 become the four card slots in order,
    /// and the grid at index 4 must have a child for each attribute line that SetProperty fills.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = this.GetAttrList();
        this.m_cardList.Add(base.CheckAndAddComp<CardItem>(attrList.m_lstGameObj[0], true, null));
        this.m_cardList.Add(base.CheckAndAddComp<CardItem>(attrList.m_lstGameObj[1], true, null));
        this.m_cardList.Add(base.CheckAndAddComp<CardItem>(attrList.m_lstGameObj[2], true, null));
        this.m_cardList.Add(base.CheckAndAddComp<CardItem>(attrList.m_lstGameObj[3], true, null));
        this.m_attrGrid = NGUITools.GetAndAddComponent<UIGrid>(attrList.m_lstGameObj[4]);
        this.m_levelUpBtnRedPoint = attrList.m_lstGameObj[5];
        this.m_levelupBtn = attrList.m_lstGameObj[6];
        this.m_maxLevel = attrList.m_lstGameObj[7];
        this.m_levelUpBtnEffect = attrList.m_lstGameObj[8];
        this.m_jiBanTitle = attrList.m_lstLabel[0];
        this.m_levelUpBtnLabel = attrList.m_lstLabel[1];
        this.m_infoLabel = attrList.m_lstLabel[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.LevelUpBtnOnClick)));
    }

    /// <summary>
    /// Binds the item to a bond and redraws it. An unknown ID is stored, then the method returns
    /// and the previous visuals stay. isActive marks a level 0 bond shown in its activation state.
    /// A level above zero is reduced by one to reach its row, so bond 12 at level 3 shows rows 1202
    /// and 1203.
    /// </summary>
    public void Init(int jiBanId)
    {
        this.m_jiBanId = jiBanId;
        Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if (jiBanBase == null)
        {
            return;
        }
        Utils.GetFellowNameColor(jiBanBase.InitQuality);
        this.m_jiBanTitle.text = jiBanBase.Name;
        bool isActive = false;
        bool isMaxLevel = false;
        int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
        if (jiBanLevel == 0)
        {
            this.m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011516, Array.Empty<object>());
            isActive = true;
        }
        else
        {
            jiBanLevel--;
            this.m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011517, Array.Empty<object>());
        }
        
        int id = jiBanBase.ID * 100 + jiBanLevel;
        Tab_JiBanAttrLevelUp curJiBanAttrTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id);
        Tab_JiBanAttrLevelUp nextJiBanAttrTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id + 1);
        // No next row means max level, so the current row is passed as both sides and no increase
        // is shown.
        if (nextJiBanAttrTab == null)
        {
            isMaxLevel = true;
            this.SetProperty(curJiBanAttrTab, curJiBanAttrTab, this.m_attrGrid, isActive, isMaxLevel, true);
            this.SetInfoLabel(isActive, isMaxLevel, -1);
        }
        else
        {
            this.SetProperty(curJiBanAttrTab, nextJiBanAttrTab, this.m_attrGrid, isActive, isMaxLevel, true);
            this.SetInfoLabel(isActive, isMaxLevel, nextJiBanAttrTab.Quality);
        }
        // Card slot i maps to m_cardList[i], so CardIDList must have at most four entries. An ID
        // of 0 or less hides that slot.
        for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
        {
            if (jiBanBase.CardIDList[i] > 0)
            {
                this.m_cardList[i].gameObject.SetActive(true);
                // Each card receives a required quality of -1 at max level, 0 for activation, or
                // the next row's Quality otherwise.
                if (isMaxLevel)
                {
                    this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], -1, jiBanId);
                }
                else if (isActive)
                {
                    this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], 0, jiBanId);
                }
                else
                {
                    this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], nextJiBanAttrTab.Quality, jiBanId);
                }
            }
            else
            {
                this.m_cardList[i].gameObject.SetActive(false);
            }
        }
        this.m_levelUpBtnRedPoint.SetActive(this.IsCanLevelUp());
        // The effect shows only for a level 0 bond whose cards are all owned, as IsCanActive
        // decides.
        this.m_levelUpBtnEffect.SetActive(this.IsCanActive());
    }

    /// <summary>
    /// Redraws the bond after a change, but only when the event's ID matches this item's bond. It
    /// repeats Init's steps except the title and effect, and passes isInit false to the attribute
    /// lines.
    /// </summary>
    public void UpdateInfo(int jiBanId)
    {
        if (this.m_jiBanId == jiBanId)
        {
            Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
            if (jiBanBase == null)
            {
                return;
            }
            bool isActive = false;
            bool isMaxLevel = false;
            int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
            if (jiBanLevel == 0)
            {
                this.m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011516, Array.Empty<object>());
                isActive = true;
            }
            else
            {
                jiBanLevel--;
                this.m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011517, Array.Empty<object>());
            }
            int id = jiBanBase.ID * 100 + jiBanLevel;
            Tab_JiBanAttrLevelUp curJiBanAttrTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id);
            Tab_JiBanAttrLevelUp nextJiBanAttrTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id + 1);
            if (nextJiBanAttrTab == null)
            {
                isMaxLevel = true;
                this.SetInfoLabel(isActive, isMaxLevel, -1);
                this.SetProperty(curJiBanAttrTab, curJiBanAttrTab, this.m_attrGrid, isActive, isMaxLevel, false);
            }
            else
            {
                this.SetInfoLabel(isActive, isMaxLevel, nextJiBanAttrTab.Quality);
                this.SetProperty(curJiBanAttrTab, nextJiBanAttrTab, this.m_attrGrid, isActive, isMaxLevel, false);
            }
            for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
            {
                if (jiBanBase.CardIDList[i] > 0)
                {
                    this.m_cardList[i].gameObject.SetActive(true);
                    if (isMaxLevel)
                    {
                        this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], -1, jiBanId);
                    }
                    else if (isActive)
                    {
                        this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], 0, jiBanId);
                    }
                    else
                    {
                        this.m_cardList[i].InitForJiBan(jiBanBase.CardIDList[i], nextJiBanAttrTab.Quality, jiBanId);
                    }
                }
                else
                {
                    this.m_cardList[i].gameObject.SetActive(false);
                }
            }
            this.m_levelUpBtnRedPoint.SetActive(this.IsCanLevelUp());
        }
    }

    /// <summary>
    /// Refreshes the red point, effect and status line for this bond, leaving the attribute lines
    /// and card slots untouched.
    /// </summary>
    private void UpdateBtnRedPoint(int jiBanId)
    {
        if (this.m_jiBanId == jiBanId)
        {
            this.m_levelUpBtnRedPoint.SetActive(this.IsCanLevelUp());
            this.m_levelUpBtnEffect.SetActive(this.IsCanActive());
            Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
            if (jiBanBase == null)
            {
                return;
            }

            bool isActive = false;
            bool isMaxLevel = false;
            int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
            if (jiBanLevel == 0)
            {
                isActive = true;
            }
            else
            {
                jiBanLevel--;
            }
            int id = jiBanBase.ID * 100 + jiBanLevel;
            Tab_JiBanAttrLevelUp curJiBanAttrTab = 
            DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id);
            Tab_JiBanAttrLevelUp nextJiBanAttrTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id + 1);
            if (nextJiBanAttrTab == null)
            {
                isMaxLevel = true;
                this.SetInfoLabel(isActive, isMaxLevel, -1);
            }
            else
            {
                this.SetInfoLabel(isActive, isMaxLevel, nextJiBanAttrTab.Quality);
            }
        }
    }

    /// <summary>
    /// Fills the status line for one of three states. At max level, the line and button are hidden
    /// and the max marker is shown. For a level 0 bond, it shows owned against required cards,
    /// where a card counts as owned when its level is above zero. Otherwise it shows lvl, the
    /// quality needed for the next level, coloured by IsCanLevelUp.
    /// </summary>
    private void SetInfoLabel(bool isActive, bool isMax, int lvl = -1)
    {
        if (isMax)
        {
            this.m_infoLabel.gameObject.SetActive(false);
            this.m_levelupBtn.SetActive(false);
            this.m_maxLevel.SetActive(true);
            return;
        }
        if (isActive)
        {
            int ownedCardCount = 0;
            int cardCount = 0;
            Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(this.m_jiBanId);
            if (jiBanBase == null)
            {
                return;
            }
            for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
            {
                if (jiBanBase.CardIDList[i] > 0)
                {
                    cardCount++;
                    if (this.m_cardGameData.GetCardLevel(jiBanBase.CardIDList[i]) > 0)
                    {
                        ownedCardCount++;
                    }
                }
            }
            // One colour tag is used while cards are missing and the other once all are owned. The
            // trailing [-] closes the tag in NGUI markup. Example: three slots with two owned give
            // the first tag followed by 2 and 3.
            string countColor = "[FF514B]";
            if (ownedCardCount >= cardCount)
            {
                countColor = "[34BA45]";
            }
            this.m_infoLabel.text = StrDictionary.GetClientDictionaryString(2011512, new object[]
            {
                countColor +ownedCardCount.ToString(),
                cardCount.ToString() + "[-]"
            });
            this.m_infoLabel.gameObject.SetActive(true);
            this.m_levelupBtn.SetActive(true);
            this.m_maxLevel.SetActive(false);
            return;
        }
        string levelColor = "[FF514B]";
        if (this.IsCanLevelUp())
        {
            levelColor = "[34BA45]";
        }
        this.m_infoLabel.text = StrDictionary.GetClientDictionaryString(2003012, new object[]
        {
            levelColor,
            lvl.ToString()
        });
        this.m_infoLabel.gameObject.SetActive(true);
        this.m_levelupBtn.SetActive(true);
        this.m_maxLevel.SetActive(false);
    }

    /// <summary>
    /// Fills one attribute line per entry in the current row, reusing grid child i. A type of -1
    /// hides its line. Level 0 and max level bonds show only the current value; otherwise a
    /// positive difference to the next row is shown as an increase, so current 100 and next 150
    /// give +50 formatted for that type. A null current row leaves the grid as it was.
    /// </summary>
    private void SetProperty(Tab_JiBanAttrLevelUp vCurJiBanAttrTab, Tab_JiBanAttrLevelUp vNextJiBanAttrTab, UIGrid vGridContainer, bool isActive, bool isMaxLevel, bool isInit)
    {
        string vLineName = string.Empty;
        string vPropertyText = string.Empty;
        string vChangeTxt = string.Empty;
        if(vCurJiBanAttrTab == null)
        {
            return;
        }
        for (int i = 0; i < vCurJiBanAttrTab.AttrTypeList.Count; i++)
        {
            vLineName = string.Empty;
            vPropertyText = string.Empty;
            vChangeTxt = string.Empty;
            WingPropertyLine orAddComponent = base.CheckAndAddComp<WingPropertyLine>(vGridContainer.transform.GetChild(i).gameObject, true, null);
            if (vCurJiBanAttrTab.AttrTypeList[i] == -1)
            {
                orAddComponent.gameObject.SetActive(false);
            }
            else
            {
                orAddComponent.gameObject.SetActive(true);
                if (isActive)
                {
                    vLineName = UIManager.GetAttrNameById(vCurJiBanAttrTab.AttrTypeList[i]);
                    vPropertyText = UIManager.GetAttrValueTxt(vCurJiBanAttrTab.AttrValueList[i], (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0);
                    vChangeTxt = null;
                }
                else
                {
                    vLineName = UIManager.GetAttrNameById(vCurJiBanAttrTab.AttrTypeList[i]);
                    vPropertyText = UIManager.GetAttrValueTxt(vCurJiBanAttrTab.AttrValueList[i], (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0);
                    if (isMaxLevel)
                    {
                        vChangeTxt = null;
                    }
                    else
                    {
                        // The next row's list is read at the same index, so both rows must list
                        // their attributes in the same order and length.
                        int attrIncrease = vNextJiBanAttrTab.AttrValueList[i] - vCurJiBanAttrTab.AttrValueList[i];
                        if (attrIncrease > 0)
                        {
                            // The pooled builder is returned only after ToString has copied its
                            // content.
                            StringBuilder stringBuilder = MyStrBuilder.Get();
                            stringBuilder.Append("+");
                            stringBuilder.Append(UIManager.GetAttrValueTxt(attrIncrease, (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0));
                            string changeText = stringBuilder.ToString();
                            MyStrBuilder.Recycle(stringBuilder);
                            vChangeTxt = changeText;
                        }
                    }
                }
                orAddComponent.Init(vLineName, vPropertyText, vChangeTxt, isInit, true, false);
            }
        }
        vGridContainer.Reposition();
    }

    /// <summary>
    /// Unlike the panel version, this does not check that row curLevelUpId+1 belongs to the same bond.
    /// </summary>
    public bool IsCanLevelUp()
    {
        Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(this.m_jiBanId);
        if (jiBanBase == null)
        {
            return false;
        }
        int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
        // Uses the same row mapping as Init: levels 0 and 1 both read row ID*100.
        int curLevelUpId = jiBanBase.ID * 100 + jiBanLevel;
        if (jiBanLevel > 0)
        {
            curLevelUpId--;
        }
        Tab_JiBanAttrLevelUp curLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curLevelUpId);
        if (curLevelTab == null)
        {
            return false;
        }
        Tab_JiBanAttrLevelUp nextLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curLevelUpId + 1);
        if (nextLevelTab == null)
        {
            return false;
        }
        int needCardQuality = nextLevelTab.Quality;
        // Activation only requires every card to be owned.
        if (jiBanLevel == 0)
        {
            needCardQuality = 0;
        }
        for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
        {
            if (jiBanBase.CardIDList[i] > 0)
            {
                // Each non-empty slot needs level minus one of at least the required quality; a
                // requirement of 2 means level 3 or above.
                if (this.m_cardGameData.GetCardLevel(jiBanBase.CardIDList[i]) - 1 < needCardQuality)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// True only for a level 0 bond whose row ID*100 exists and whose non-empty card slots all have
    /// level 1 or above. This is IsCanLevelUp's level 0 test without requiring a next row.
    /// </summary>
    public bool IsCanActive()
    {
        Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(this.m_jiBanId);
        if (jiBanBase == null)
        {
            return false;
        }
        int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
        int id = jiBanBase.ID * 100 + jiBanLevel;
        if (jiBanLevel > 0)
        {
            return false;
        }
        Tab_JiBanAttrLevelUp levelUpTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id);
        if (levelUpTab == null)
        {
            return false;
        }
        for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
        {
            if (jiBanBase.CardIDList[i] > 0)
            {
                if (this.m_cardGameData.GetCardLevel(jiBanBase.CardIDList[i]) - 1 < 0)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// When IsCanLevelUp allows it, sends the level-up request for this bond. Otherwise it shows
    /// one message for a bond already above level 0 and another for a bond still at level 0.
    /// </summary>
    public void LevelUpBtnOnClick()
    {
        if (this.IsCanLevelUp())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23011, 1f);
            CG_JiBan_LevelUp_Ask cg_JiBan_LevelUp_Ask = new CG_JiBan_LevelUp_Ask();
            cg_JiBan_LevelUp_Ask.jiBanId = this.m_jiBanId;
            NetworkSystem.Instance.SendMessage(cg_JiBan_LevelUp_Ask);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (this.m_cardGameData.GetJiBanLevel(this.m_jiBanId) > 0)
        {
            MessageTipManager.ShowTips(2011514, Array.Empty<object>());
            return;
        }
        MessageTipManager.ShowTips(2011513, Array.Empty<object>());
    }

    private UILabel m_jiBanTitle;

    /// <summary>
    /// Card slot components in AttributeList order. The capacity of four matches the slots bound in
    /// SetAttributes.
    /// </summary>
    private List<CardItem> m_cardList = new List<CardItem>(4);

    private UILabel m_levelUpBtnLabel;

    private UIGrid m_attrGrid;

    private GameObject m_levelUpBtnRedPoint;

    private GameObject m_levelupBtn;

    private GameObject m_levelUpBtnEffect;

    private GameObject m_maxLevel;

    private CardGameData m_cardGameData;

    /// <summary>
    /// Set by Init and compared with each event's payload.
    /// </summary>
    private int m_jiBanId;

    private UILabel m_infoLabel;
}
