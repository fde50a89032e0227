/*
 * Draws one hero entry in a fetter member list: an item icon built from the hero row's
 * UnlockParam, an optional name, an optional total star count, and a lock when the hero is not
 * active. The owner may call SetParams to choose which labels appear. It then calls UpdateItem,
 * which runs the head, star and lock updates in that order. The star count and lock can be
 * refreshed alone later, through UpdateStarNum and CheckLock.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class ShenWangFetterItem : ComponentBase
{
    private ShenWangDianData m_ShenWangDianData;
    private UIItemCtrl m_ItemCtrl;
    private int m_ShenWangHeroId;
    /// <summary>
    /// Both flags start true in InitData. SetParams only takes effect on the next UpdateItem or the
    /// star and lock refreshes, since those read the flags.
    /// </summary>
    private bool m_ShowName;
    private bool m_ShowStar;
    private int m_BitNum;
    private GameObject m_Item_FetterDebris;
    private UILabel m_Lb_Name;
    private UILabel m_Lb_StarNum;

    #region Super

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_Item_FetterDebris);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
        m_ShowName = true;
        m_ShowStar = true;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(17002);
    }

    private void Start()
    {
    }

    public void SetParams(bool showName, bool showStar)
    {
        m_ShowName = showName;
        m_ShowStar = showStar;
    }

    public void UpdateItem(int heroId)
    {
        m_ShenWangHeroId = heroId;
        UpdateHeadInfo();
        UpdateStarNum();
        CheckLock();
    }

    /// <summary>
    /// A missing hero row returns early, leaving the icon and name from any earlier hero.
    /// </summary>
    private void UpdateHeadInfo()
    {
        var heroTab = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(m_ShenWangHeroId);
        if (heroTab == null)
        {
            return;
        }

        var item = new Games.Item.CItem();
        // The icon shows the hero row's UnlockParam as an item id, with no count set.
        item.ItemId = heroTab.UnlockParam;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        UIChecker.SetActive(m_Lb_Name.gameObject, m_ShowName);
        if (!m_ShowName)
        {
            return;
        }

        if (m_Lb_Name != null)
        {
            UIManager.SetLabel(m_Lb_Name, heroTab.Name);
        }
    }

    /// <summary>
    /// When stars are hidden, the method returns without touching the label, so any earlier text
    /// stays.
    /// </summary>
    public void UpdateStarNum()
    {
        if (!m_ShowStar)
        {
            return;
        }

        var num = m_ShenWangDianData.GetGroupHeroEquipAllStarCount(m_ShenWangHeroId);
        if (m_Lb_StarNum != null)
        {
            UIManager.SetLabel(m_Lb_StarNum, num.ToString());
        }
    }

    /// <summary>
    /// The star label is shown only when the hero is active and stars are enabled. An inactive hero
    /// gets the lock and no star count.
    /// </summary>
    public void CheckLock()
    {
        var isActive = m_ShenWangDianData.CheckShenWangHeroIsActive(m_ShenWangHeroId);
        m_ItemCtrl.SetLock(!isActive);
        if (m_Lb_StarNum != null)
        {
            UIChecker.SetActive(m_Lb_StarNum.gameObject, isActive && m_ShowStar);
        }
    }

    #endregion

    #region 系统自带

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    #endregion

    #region BtnClick

    private void OnItemClick()
    {
    }

    #endregion

    #region 初始化

    /// <summary>
    /// Object 0 is the item icon holder. Labels 0 and 1 are the name and the star count.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_Item_FetterDebris = attrList.m_lstGameObj[0];
        m_Lb_Name = attrList.m_lstLabel[0];
        m_Lb_StarNum = attrList.m_lstLabel[1];
    }

    private void BindEvents()
    {
    }

    private void PartMemberDispose()
    {
        m_Item_FetterDebris = null;
        m_Lb_Name = null;
        m_Lb_StarNum = null;
    }

    #endregion
}
