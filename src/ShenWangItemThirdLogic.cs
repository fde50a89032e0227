/*
 * A tab entry for either a group or a hero, showing a name, a level, an icon and a red-point hint.
 * InitItem stores the id and style, fills the labels from the matching config table and the
 * player's ShenWangDianData, then calls SetSelect(false) so every tab starts unselected. SetSelect
 * swaps the normal and selected name labels and chooses the icon. UpdateRedPoint is called
 * separately to refresh the hint, and a click fires a style-specific event carrying the id.
 */
using Garrevex;
using UnityEngine;

public class ShenWangItemThirdLogic : ComponentBase
{
    public int Id { get; set; }

    public bool Select { get; set; }

    private ShenWangDianData m_ShenWangDianData;
    private ShenWangDianCameraShowItemType m_ShowType;

    /// <summary>
    /// “小红点”
    /// </summary>
    private GameObject m_Obj_RedPoint;

    /// <summary>
    /// “页签名字”
    /// </summary>
    private UILabel m_Lb_NormalName;

    /// <summary>
    /// “页签选中时名字”
    /// </summary>
    private UILabel m_Lb_SelectName;

    /// <summary>
    /// “等级”
    /// </summary>
    private UILabel m_Lb_Level;

    private UIButton m_Btn_Item;

    /// <summary>
    /// “页签icon”
    /// </summary>
    private UISprite m_Sp_Icon;

    #region unity回调函数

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
        // The player data reference is cached here and used by the level lookups and the red-point
        // checks.
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {

    }
    #endregion

    #region 接口

    public void InitItem(ShenWangDianCameraShowItemType showType, int id)
    {
        Id = id;
        m_ShowType = showType;
        switch (showType)
        {
            case ShenWangDianCameraShowItemType.MainObject:
                {
                    UpdateGroupInfo();
                }
                break;
            case ShenWangDianCameraShowItemType.SubObject:
                {
                    UpdateHeroInfo();
                }
                break;
        }
        // Runs after the info update and needs m_ShowType, which is set just above, so the tab
        // shows its normal label and unselected icon from the start.
        SetSelect(false);
    }

    private void UpdateGroupInfo()
    {
        var groupData = DataInstance<Tab_HuanJingType>.Instance.GetDataById(Id);
        if (groupData == null)
            return;

        UIManager.SetLabel(m_Lb_NormalName,groupData.Name);
        UIManager.SetLabel(m_Lb_SelectName, groupData.Name);

        // Group levels are keyed by id times 1000, so group 3 queries key 3000.
        int level = m_ShenWangDianData.GetGroupFetterLevel(Id * 1000);
        UIManager.SetLabel(m_Lb_Level, StrDictionary.GetClientDictionaryString(66021, level));
    }

    private void UpdateHeroInfo()
    {
        var heroData = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(Id);
        if (heroData == null)
            return;

        UIManager.SetLabel(m_Lb_NormalName, heroData.Name);
        UIManager.SetLabel(m_Lb_SelectName, heroData.Name);

        int level = m_ShenWangDianData.GetGroupHeroBaseLevel(Id);

        string levelStr;
        // At level 0 a fixed dictionary text in quality color 5 is shown instead of a number, and
        // the next-level lookup is skipped.
        if (level == 0)
        {
            levelStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(2040449));
            UIManager.SetLabel(m_Lb_Level, levelStr);
            return;
        }

        // Level rows are keyed by id*1000 + level: hero 7 at level 2 checks row 7003. If that next
        // row is absent the level reads MAX; otherwise it shows the current level number.
        var heroLevelData = DataInstance<Tab_HuanJingLevel>.Instance.GetDataById(Id * 1000 + level + 1);

        if (heroLevelData == null)
        {
            levelStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[1], "MAX");
        }
        else
        {
            levelStr = ChatTool.SetTextColor("[efe5acff]", level.ToString());
        }
        // This hero branch passes a pre-colored string to format 66021, while the group branch
        // passes the plain integer.
        UIManager.SetLabel(m_Lb_Level, StrDictionary.GetClientDictionaryString(66021, levelStr));
    }

    /// <summary>
    /// Requires InitItem to have run first, because the icon choice depends on m_ShowType and Id.
    /// </summary>
    public void SetSelect(bool isSelect)
    {
        Select = isSelect;

        UIChecker.SetActive(m_Lb_NormalName.gameObject,!isSelect);
        UIChecker.SetActive(m_Lb_SelectName.gameObject,isSelect);

        if (m_ShowType == ShenWangDianCameraShowItemType.MainObject)
        {
            var groupData = DataInstance<Tab_HuanJingType>.Instance.GetDataById(Id);
            if (groupData == null)
                return;

            // Icon lists hold the selected icon at index 0 and the normal icon at index 1.
            var iconName = isSelect ? groupData.IconList[0]: groupData.IconList[1];
            UIManager.SetSprite(m_Sp_Icon, iconName);
        }
        else
        {
            // Any style other than MainObject is treated as a hero here, whereas InitItem leaves
            // the labels untouched for such values.
            var heroData = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(Id);
            if (heroData == null)
                return;

            var iconName = isSelect ? heroData.IconButtonList[0] : heroData.IconButtonList[1];
            UIManager.SetSprite(m_Sp_Icon, iconName);
        }
    }

    public void UpdateRedPoint()
    {
        if (m_ShowType == ShenWangDianCameraShowItemType.MainObject)
        {
            var result = m_ShenWangDianData.CheckGroupHeroHint(Id);
            UIChecker.SetActive(m_Obj_RedPoint, result);
        }
        else
        {
            var data = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(Id);
            // A hero tab lights up if the hero itself has a hint, or if the group fetter check for
            // its group key returns 0 (Type*1000, so Type 4 gives 4000).
            var result = m_ShenWangDianData.CheckOneHeroRedPoint(Id) || m_ShenWangDianData.CheckGroupFetterHint(data.Type * 1000) == 0;
            UIChecker.SetActive(m_Obj_RedPoint, result);
        }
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
        // Both events carry the id followed by false; a style other than the two known ones fires
        // nothing.
        switch (m_ShowType)
        {
            case ShenWangDianCameraShowItemType.MainObject:
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianMainObjClick, Id, false);
                break;
            case ShenWangDianCameraShowItemType.SubObject:
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianSubObjClick, Id, false);
                break;
        }
    }

    #region 数据绑定

    /// <summary>
    /// 手Build属性数组设置代码，系统自动生成
    /// </summary>
    private void InitAttributes()
    {
        AttributeList theAttList = gameObject.transform.GetComponent<AttributeList>();

        m_Obj_RedPoint = theAttList.m_lstGameObj[0];

        m_Lb_NormalName = theAttList.m_lstLabel[0];
        m_Lb_SelectName = theAttList.m_lstLabel[1];
        m_Lb_Level = theAttList.m_lstLabel[2];

        m_Btn_Item = theAttList.m_lstUIButton[0];

        m_Sp_Icon = theAttList.m_lstSprite[0];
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
        m_Obj_RedPoint = null;

        m_Lb_NormalName = null;
        m_Lb_SelectName = null;
        m_Lb_Level = null;

        m_Btn_Item = null;

        m_Sp_Icon = null;
    }
    #endregion
}
