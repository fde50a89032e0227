/*
 * A selectable button item that holds a world id and a hero id and comes in a main or a sub style.
 * Awake fetches its widgets from the AttributeList, resets the ids to -1 and wires the click.
 * InitItem then stores the ids and picks the background sprite pair for the style. SetSelect swaps
 * which of the two state objects is visible, and a click broadcasts this component through
 * CEventManager so a listener can read its ids.
 */
using UnityEngine;

public class ShenWangItemMainLogic : ComponentBase
{
    public bool IsSelect { get; set; }

    private int m_WorldId;
    public int WorldId
    {
        get { return m_WorldId; }
        set { m_WorldId = value; }
    }

    private int m_HeroId;
    public int HeroId
    {
        get { return m_HeroId; }
        set { m_HeroId = value; }
    }

    public ShenWangDianCameraShowItemType ShowItemType;

    /// <summary>
    /// Background sprite names come in pairs of normal then selected: entries 0 and 1 serve the
    /// main style, and entries 2 and 3 serve the sub style.
    /// </summary>
    private string[] m_SpBgName = new string[4] { "Btn_01_01", "Btn_01_02", "Btn_02_01", "Btn_02_02" };

    /// <summary>
    /// “主按钮”
    /// </summary>
    private GameObject m_Obj_Narmal;

    /// <summary>
    /// “主高亮按钮”
    /// </summary>
    private GameObject m_Obj_Select;

    private UIButton m_Btn_Item;
    private UISprite m_Sp_BgN;
    private UISprite m_Sp_BgS;

    #region 初始化

    private void InitData()
    {
        m_WorldId = -1;
        m_HeroId = -1;
        ShowItemType = ShenWangDianCameraShowItemType.MainObject;
    }

    #endregion

    #region unity回调函数

    /// <summary>
    /// InitAttributes runs first because BindEvents adds the click handler to m_Btn_Item, which
    /// stays null until the AttributeList lookup fills it.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void Start()
    {

    }

    #endregion

    #region 接口

    public void InitItem(ShenWangDianCameraShowItemType vShowItemType, int vIndex, int vWorldId, int vHeroId = -1)
    {
        m_WorldId = vWorldId;
        m_HeroId = vHeroId;
        ShowItemType = vShowItemType;

        // Only the two listed styles change the sprites; for any other value the backgrounds keep
        // whatever they showed before.
        if (ShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            UIManager.SetSprite(m_Sp_BgN, m_SpBgName[0]);
            UIManager.SetSprite(m_Sp_BgS, m_SpBgName[1]);
        }
        else if (ShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            UIManager.SetSprite(m_Sp_BgN, m_SpBgName[2]);
            UIManager.SetSprite(m_Sp_BgS, m_SpBgName[3]);
        }
    }

    /// <summary>
    /// The two state objects are always set to opposite visibility, so the normal look and the
    /// selected look never show together.
    /// </summary>
    public void SetSelect(bool isSelect)
    {
        IsSelect = isSelect;

        UIChecker.SetActive(m_Obj_Narmal, !isSelect);
        UIChecker.SetActive(m_Obj_Select, isSelect);
    }
    #endregion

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

    /// <summary>
    /// Sends the whole component as the event argument, so the receiver can read WorldId, HeroId
    /// and ShowItemType from the clicked item.
    /// </summary>
    private void Btn_Item_OnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangMainItemSelect, this);
    }

    #region 数据绑定

    /// <summary>
    /// 手Build属性数组设置代码，系统自动生成
    /// </summary>
    private void InitAttributes()
    {
        AttributeList theAttList = gameObject.transform.GetComponent<AttributeList>();

        m_Obj_Narmal = theAttList.m_lstGameObj[0];
        m_Obj_Select = theAttList.m_lstGameObj[1];

        m_Btn_Item = theAttList.m_lstUIButton[0];

        m_Sp_BgN = theAttList.m_lstSprite[0];
        m_Sp_BgS = theAttList.m_lstSprite[1];
    }

    /// <summary>
    /// 手Build注册事件数组设置代码，系统自动生成
    /// </summary>
    private void BindEvents()
    {
        m_Btn_Item.onClick.Add(new EventDelegate(this.Btn_Item_OnClick));
    }

    /// <summary>
    /// 手Build属性数组置空代码，系统自动生成
    /// </summary>
    private void PartMemberDispose()
    {
        m_Obj_Narmal = null;
        m_Obj_Select = null;

        m_Btn_Item = null;

        m_Sp_BgN = null;
        m_Sp_BgS = null;
    }
    #endregion
}
