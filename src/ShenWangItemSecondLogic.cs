/*
 * A list entry that shows a name and a status line for either a group or a single equipment bond,
 * and can attach a visual effect. InitItem stores the ids and, for each style, reads a config
 * table and the player's ShenWangDianData to build both labels. SetEffect later uses the stored
 * ids and style to pick an effect path, so it must run after InitItem. The player data reference
 * is cached once in InitData, and a click publishes the component itself through CEventManager.
 */
using Garrevex;
using System.Text;
using UnityEngine;

public class ShenWangItemSecondLogic : ComponentBase
{

    private int m_WorldId;
    public int WorldId
    {
        get { return m_WorldId; }
        set { m_WorldId = value; }
    }

    private int m_GroupId;
    public int GroupId
    {
        get { return m_GroupId; }
        set { m_GroupId = value; }
    }

    private int m_HeroId;
    public int HeroId
    {
        get { return m_HeroId; }
        set { m_HeroId = value; }
    }

    private int m_JiBanId;
    public int JiBanId
    {
        get { return m_JiBanId; }
        set { m_JiBanId = value; }
    }

    public ShenWangDianCameraShowItemType ShowItemType;

    public bool IsSelect { get; set; }

    public int Index { get; set; }

    /// <summary>
    /// SetEffect indexes these effect names by the Type field of the hero config row, so a row's
    /// Type must fall within these seven entries.
    /// </summary>
    private string[] m_HeroType = new string[7] { "", "WS_UI_huanjing_x_zhujue", "WS_UI_huanjing_x_zuoqi", "WS_UI_huanjing_x_pucong", "WS_UI_huanjing_x_chongwu", "WS_UI_huanjing_x_wuqi", "WS_UI_huanjing_x_chibang" };

    private ShenWangDianData m_ShenWangDianData;
    private GameObject m_Obj_Split;
    private UILabel m_Lb_Name;
    private UILabel m_Lb_Desc;
    private UIButton m_Btn_Item;

    #region unity回调函数

    public override void Awake()
    {
        // InitAttributes must run before BindEvents, which needs m_Btn_Item from the
        // AttributeList.
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        // All four ids start at -1 until InitItem supplies real ones.
        m_WorldId = -1;
        m_GroupId = -1;
        m_HeroId = -1;
        m_JiBanId = -1;
        ShowItemType = ShenWangDianCameraShowItemType.MainObject;
        // Cached once here; InitItem and SetEffect read it without fetching it again from
        // GameManager.
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {

    }

    #endregion

    #region 接口

    /// <summary>
    /// Ids default to -1, so a caller passes only the ones its style needs: the main style uses
    /// vWorldId and vGroupId, the sub style uses vHeroId and vJiBanId.
    /// </summary>
    public void InitItem(ShenWangDianCameraShowItemType vShowItemType, int vIndex, int vWorldId = -1, int vGroupId = -1, int vHeroId = -1,int vJiBanId = -1)
    {
        Index = vIndex;
        m_WorldId = vWorldId;
        m_GroupId = vGroupId;
        m_HeroId = vHeroId;
        m_JiBanId = vJiBanId;

        ShowItemType = vShowItemType;

        string tempStr = string.Empty;
        string tempDesStr = string.Empty;

        if (vShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            var itemData = DataInstance<Tab_HuanJingType>.Instance.GetDataById(m_GroupId);
            // A missing row, or one that belongs to another world, returns before the labels are
            // written, so they keep their previous text.
            if (itemData == null || itemData.WorldId != m_WorldId)
                return;
            tempStr = itemData.Name;

            // Counts the active heroes in the group for an active/total line: with 5 heroes listed
            // and 2 active, heroNumStr becomes "2/5", and a null list gives "0/0".
            var heroDataList = m_ShenWangDianData.GetHerosByType(m_GroupId);
            int tempHeroNum = 0;
            if(heroDataList != null)
            {
                for (int i = 0; i < heroDataList.Count; i++)
                {
                    if (m_ShenWangDianData.CheckShenWangHeroIsActive(heroDataList[i].Id))
                    {
                        tempHeroNum++;
                    }
                }
            }
           
            // The builder comes from a shared pool and goes back through Recycle only after
            // ToString has produced the string.
            StringBuilder heroNumBuilder = MyStrBuilder.Get();
            heroNumBuilder.Append(tempHeroNum);
            heroNumBuilder.Append("/");
            heroNumBuilder.Append(heroDataList != null ? heroDataList.Count : 0);
            string heroNumStr = heroNumBuilder.ToString();
            MyStrBuilder.Recycle(heroNumBuilder);
            tempDesStr = ChatTool.SetTextColor("[8DABD3]", heroNumStr);
        }
        else if (vShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            var itemData = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(m_JiBanId);
            if (itemData == null)
                return;
            string status;
            // The active state depends on both the hero id and the bond id, so the caller must
            // pass both for the sub style.
            if (m_ShenWangDianData.CheckShenWangEquipIsActive(m_HeroId,m_JiBanId))
            {
                status = ChatTool.SetTextColor(ColorManager.ItemQualityColor[1], StrDictionary.GetClientDictionaryString(108305));
            }
            else
            {
                status = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(108306));
            }

            // Keeps only the first four characters of the title; a title of four characters or
            // fewer is shown whole.
            tempStr = itemData.TitleEquip.Length > 4 ? itemData.TitleEquip.Remove(4) : itemData.TitleEquip;
            tempDesStr = status;
        }

        UIManager.SetLabel(m_Lb_Name, tempStr);
        UIManager.SetLabel(m_Lb_Desc, tempDesStr);
    }

    /// <summary>
    /// Only records the flag; unlike the main item, nothing visual changes here.
    /// </summary>
    public void SetSelect(bool isSelect)
    {
        IsSelect = isSelect;
    }

    /// <summary>
    /// Builds a path under WSUIeffect/ from the style's config row and attaches the effect to this
    /// object; a missing row returns without creating anything.
    /// </summary>
    public void SetEffect()
    {
        string effectName = string.Empty;

        if (ShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            var itemData = DataInstance<Tab_HuanJingType>.Instance.GetDataById(m_GroupId);
            if (itemData == null)
                return;
            effectName = itemData.LeftEffect;
        }
        else if (ShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            var itemData = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(m_HeroId);
            if (itemData == null)
                return;
            // For example, Type 2 selects WS_UI_huanjing_x_zuoqi, which gives the path
            // WSUIeffect/WS_UI_huanjing_x_zuoqi.
            effectName = m_HeroType[itemData.Type];
        }

        StringBuilder effectPathBuilder = MyStrBuilder.Get();
        effectPathBuilder.Append("WSUIeffect/");
        effectPathBuilder.Append(effectName);
        string effectPath = effectPathBuilder.ToString();
        MyStrBuilder.Recycle(effectPathBuilder);

        EffectManager.Instance.CreateEffect(effectPath, gameObject, 0, "SecEffect", 1000, null,false);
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

    private void Btn_Item_OnClick()
    {
        // Publishes the component itself, so the listener can read Index and the stored ids of the
        // clicked entry.
        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangSecondItemSelect, this);
    }

    #region 数据绑定

    /// <summary>
    /// 手Build属性数组设置代码，系统自动生成
    /// </summary>
    private void InitAttributes()
    {
        AttributeList theAttList = gameObject.transform.GetComponent<AttributeList>();

        m_Obj_Split = theAttList.m_lstGameObj[0];

        m_Lb_Name = theAttList.m_lstLabel[0];
        m_Lb_Desc = theAttList.m_lstLabel[1];

        m_Btn_Item = theAttList.m_lstUIButton[0];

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
        m_Obj_Split = null;

        m_Lb_Name = null;
        m_Lb_Desc = null;

        m_Btn_Item = null;
    }
    #endregion
}
