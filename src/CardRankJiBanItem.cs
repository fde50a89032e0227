/*
 * Displays one JiBan set row: its name, up to four member cards, an owned/total count, and either
 * an activate button or an activated marker. Init fills the row from the Tab_JiBanBase row and the
 * player's card data. The JiBan level decides which button shows and which quality each card is
 * drawn with. The activate button stores the set's id and type on JiBanPanel and then opens that
 * panel.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using ProtoBuf;
using UnityEngine;

public class CardRankJiBanItem : ComponentBase
{
    private UIButton m_ActiveBtn;
    private UISprite m_AlreadyActiveBtn;
    private UILabel m_Name;
    private UILabel m_Count;
    private int m_JiBanId = -1;
    private int m_JiBanType = -1;
    /// <summary>
    /// Card slots in prefab order; Init indexes them by position in the table's CardIDList, which
    /// must therefore have at most four entries.
    /// </summary>
    private List<CardItem> m_cardList = new List<CardItem>(4);
    private CardGameData m_cardGameData;

    private GameObject m_RedPoint;

    public override void Awake()
    {
        // Cached here because Init reads card and JiBan levels from it.
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        InitAttr();
        OnEnable();
    }

    private void InitAttr()
    {
        var listAttr = GetAttrList();
        m_cardList.Add(this.CheckAndAddComp<CardItem>(listAttr.m_lstGameObj[0], true));
        m_cardList.Add(this.CheckAndAddComp<CardItem>(listAttr.m_lstGameObj[1], true));
        m_cardList.Add(this.CheckAndAddComp<CardItem>(listAttr.m_lstGameObj[2], true));
        m_cardList.Add(this.CheckAndAddComp<CardItem>(listAttr.m_lstGameObj[3], true));

        m_RedPoint = listAttr.m_lstGameObj[4];

        m_Name = listAttr.m_lstLabel[0];
        m_Count = listAttr.m_lstLabel[1];

        m_AlreadyActiveBtn = listAttr.m_lstSprite[0];
        m_ActiveBtn = listAttr.m_lstUIButton[0];
        m_ActiveBtn.onClick.Add(new EventDelegate(ActiveBtnClick));
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    /// <summary>
    /// The red point is cleared first so a reused row does not keep it; an unknown id returns and
    /// leaves the rest of the row unchanged.
    /// </summary>
    public void Init(int jiBanId)
    {
        m_JiBanId = jiBanId;
        m_RedPoint.SetActive(false);
        Tab_JiBanBase tabJiBan = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if (tabJiBan == null)
        {
            return;
        }
        m_JiBanType = tabJiBan.InitQuality;
        string str = Utils.GetFellowNameColor(tabJiBan.InitQuality);
        UIManager.SetLabel(m_Name, str + tabJiBan.Name);


        bool isFrist = false;
        bool isMaxLv = false;
        int level = m_cardGameData.GetJiBanLevel(tabJiBan.ID);
        // Level 0 means the set is not yet activated; otherwise the level is lowered by one to
        // serve as the current attribute row suffix.
        if (level == 0)
        {
            m_ActiveBtn.gameObject.SetActive(true);
            m_AlreadyActiveBtn.gameObject.SetActive(false);
            isFrist = true;
        }
        else
        {
            m_ActiveBtn.gameObject.SetActive(false);
            m_AlreadyActiveBtn.gameObject.SetActive(true);
            level--;
        }

        Tab_JiBanAttrLevelUp tabJibanAttr;

        // Attribute rows are keyed as set ID times 100 plus level: set 12 at stored level 3 gives
        // 1202, and the next row, 1203, is looked up. If there is no next row, the set is at max
        // level.
        int attrLevelUpId = tabJiBan.ID * 100 + level;
        DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(attrLevelUpId);
        tabJibanAttr = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(attrLevelUpId + 1);
        if (tabJibanAttr == null)
        {
            isMaxLv = true;
        }

        int count = 0;
        int frameActiveCount = 0;

        for (int i = 0; i < tabJiBan.CardIDList.Count; i++)
        {
            // Card colliders are disabled so the cards in this row take no clicks.
            m_cardList[i].gameObject.GetComponent<BoxCollider>().enabled = false;
            if (tabJiBan.CardIDList[i] > 0)
            {
                count++;
                // A card counts as owned when its level is above 0.
                if (m_cardGameData.GetCardLevel(tabJiBan.CardIDList[i]) > 0)
                {
                    frameActiveCount++;
                }

                m_cardList[i].gameObject.SetActive(true);

                // Quality passed to each card: -1 at max level, 0 before activation, otherwise the
                // Quality of the next level's row.
                if (isMaxLv)
                {
                    m_cardList[i].InitForJiBan(tabJiBan.CardIDList[i], -1, jiBanId);
                }
                else if (isFrist)
                {
                    m_cardList[i].InitForJiBan(tabJiBan.CardIDList[i], 0, jiBanId);
                }
                else
                {
                    m_cardList[i].InitForJiBan(tabJiBan.CardIDList[i], tabJibanAttr.Quality, jiBanId);
                }
            }
            else
            {
                m_cardList[i].gameObject.SetActive(false);
            }
        }

        // When every member card is owned, the count turns green; the red point appears only when
        // the set has not been activated yet.
        if (count == frameActiveCount)
        {
            str = "[34BA45]";
            if (isFrist)
            {
                m_RedPoint.SetActive(true);
            }
        }

        // The pooled builder is recycled right after use; the count takes the name colour unless
        // the green colour replaced it above.
        StringBuilder countString = MyStrBuilder.Get();
        countString.Append(str);
        countString.Append("(");
        countString.Append(frameActiveCount);
        countString.Append("/");
        countString.Append(count);
        countString.Append(")");
        string countStr = countString.ToString();
        MyStrBuilder.Recycle(countString);
        UIManager.SetLabel(m_Count, countStr);
    }

    private void ActiveBtnClick()
    {
        // The static fields tell JiBanPanel which set to select before it is shown; the cache
        // calls register tab info for the JiBan and card table panels.
        JiBanPanel.JumpInSelectId = m_JiBanId;
        JiBanPanel.JumpInSelectType = m_JiBanType;
        UIManager.AddCacheUIInfoToUI(UIType.Panel_JiBan, UITabType.Tab_CardTable);
        UIManager.ShowUI(UIType.Panel_JiBan);
        UIManager.AddCacheUIInfoToUI(UIType.Panel_CardTable, UITabType.Tab_TalentTree);
    }
}
