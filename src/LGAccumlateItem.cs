/*
 * Drives one selectable list entry for a single type id. Init stores the id and fills the name,
 * icon, effect visibility, level and red point. Clicking the toggle plays a sound and calls
 * RefreshInfo. RefreshInfo makes the effect node follow the toggle and, only when the toggle is
 * on, fires Event_LingGangAccPageRefresh with this entry's type id. An owner can select an entry
 * through SetValue. Level-up events update the level text only for the matching type, but they
 * update the red point for every type. InitInspector runs in Awake, before any Init call, because
 * every later method uses the widgets it binds.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 灵岗积攒项
/// </summary>
public class LGAccumlateItem : ComponentBase
{
    GameObject m_EffectRoot = null;//特效挂载节点
    UILabel m_LabName = null;//灵宠名称
    UILabel m_LabLv = null;//灵宠等级
    UISprite m_SprLing = null;//灵宠
    UISprite m_SprRedPoint = null;//红点
    UIToggle m_TogLGAccumlateItem = null;//toggle

    /// <summary>
    /// Set by Init. It filters SetValue and level-up events and keys every data and dictionary
    /// lookup.
    /// </summary>
    int m_TypeId = 0;//灵宠类型

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
    }

    public override void OnDestroy()
    {
        ResetInspector();
    }
    #region 初始化
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="vtype">当前类型 </param>
    /// <param name="curSelectTypeId"> 当前默认选择类型</param>
    public void Init(int vtype, int curSelectTypeId)
    {
        m_TypeId = vtype;
        bool selected = (curSelectTypeId == vtype);
        // The toggle always starts off here. The effect node follows curSelectTypeId instead, so a
        // preselected entry shows its effect without the toggle being on.
        m_TogLGAccumlateItem.value = false;
        // Key is typeId + 4608, so type 1 reads key 4609 and type 3 reads key 4611.
        m_LabName.text = StrDictionary.GetClientDictionaryString(5 + m_TypeId - 1 + 4604);
        // Builds the sprite name from the prefix and the id, so type 2 gives "xltag_2".
        m_SprLing.spriteName = string.Format("{0}{1}", "xltag_", m_TypeId);

        if (m_EffectRoot.activeSelf != selected)
        {
            m_EffectRoot.SetActive(selected);
        }
        // Passes the entry's own type so the level label is filled as well as the red point.
        RefreshXLingLvUp(m_TypeId);
    }
    #endregion

    #region 刷新界面
    /// <summary>
    /// 刷新界面
    /// </summary>
    public void RefreshInfo()
    {
        if (m_EffectRoot.activeSelf != m_TogLGAccumlateItem.value)
        {
            m_EffectRoot.SetActive(m_TogLGAccumlateItem.value);
        }

        // Turning the toggle off only hides the effect. Only the entry that is on broadcasts the
        // page refresh.
        if (m_TogLGAccumlateItem.value == false) return;

        CEventManager.Instance.FireEvent<int>(EEventType.Event_LingGangAccPageRefresh, this.m_TypeId);
    }

    /// <summary>
    /// 设置当前选中
    /// </summary>
    /// <param name="mType">类型 </param>
    public void SetValue(int mType)
    {
        //不是自己判定为不正确
        if (mType != m_TypeId)
            return;

        // If the toggle is off, setting it to true relies on the onChange handler
        // (OnTogLGAccumlateItem) to refresh. If it is already on, no change occurs, so RefreshInfo
        // is called directly to broadcast again.
        if (m_TogLGAccumlateItem.value == false)
        {
            m_TogLGAccumlateItem.value = true;
        }
        else
        {
            RefreshInfo();
        }
    }

    #endregion

    #region 控件、参数初始化
    void InitInspector()
    {
        // Widgets are taken by fixed position: labels 0 and 1, sprites 0 and 1, and game objects 0
        // (the toggle) and 1 (the effect root). The prefab's lists must keep this order.
        AttributeList mAttr = GetAttrList();
        m_LabName = mAttr.m_lstLabel[0];
        m_LabLv = mAttr.m_lstLabel[1];
        m_SprLing = mAttr.m_lstSprite[0];
        m_SprRedPoint = mAttr.m_lstSprite[1];
        m_EffectRoot = mAttr.m_lstGameObj[1];
        m_TogLGAccumlateItem = mAttr.m_lstGameObj[0].GetComponent<UIToggle>();
        m_TogLGAccumlateItem.onChange.Add(new EventDelegate(OnTogLGAccumlateItem));
        // The effect is created once, under the effect root, in a named group. ResetInspector
        // removes it by that group name, so the two strings must match.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_01_qieye", m_EffectRoot, 0, "LGAccumlateItemEffect", -1);
    }
    #endregion

    #region 释放资源

    void ResetInspector()
    {
        m_LabName = null;
        m_LabLv = null;
        m_SprLing = null;
        m_SprRedPoint = null;
        m_TogLGAccumlateItem = null;
        m_EffectRoot = null;
        EffectManager.Instance.RemoveByGroupName("LGAccumlateItemEffect");
    }

    #endregion


    void OnTogLGAccumlateItem()
    {
        //播放点击音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        RefreshInfo();
    }

    void RefreshXLingLvUp(int vType)
    {
        // Level text changes only when the event is for this type. The red point is recomputed for
        // any type's event.
        if (m_TypeId == vType)
        {
            int curLv = GameManager.gameManager.PlayerDataPool.LingGangData.GetLGXuLingCurLv(m_TypeId);
            m_LabLv.text = StrDictionary.GetClientDictionaryString(2110006, curLv);
        }
        RefreshXLingRedPoint();
    }


    /// <summary>
    /// 刷新灵宠界面红点状态
    /// </summary>
    void RefreshXLingRedPoint()
    {
        // The sprite is enabled or disabled rather than its object being deactivated.
        this.m_SprRedPoint.enabled = GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLGXuLingRedPoint(m_TypeId);
    }

}
