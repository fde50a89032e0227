/*
 * Wraps one entry's GameObject in the destiny list: the constructor wires its widgets and click
 * handler, Init binds a Tab_DestinyBase row, and UpdateItem reads the level from
 * TheDestinyManager. A click first unselects the item held in the shared static selectItem, then
 * selects this id through TheDestinyManager, using the spirit calls for class 3 and the
 * natal-chart calls otherwise, and last runs the onSelect callback. Init must run before a click
 * has any effect, since OnClick returns while no row is bound.
 */
using System;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 天命界面（命盘、星河、元神）列表里的一项：显示名称、等级和是否未解锁；
/// 点击选中它，在场景里高亮对应的物体，并打开界面的详情页。同一时刻只有一项被选中。
/// </summary>
public class DestinyUI_NatalChartItem
{
    /// <summary>
    /// 详情页已打开（此时场景点击被忽略），由界面打开/关闭详情时设置
    /// </summary>
    public static bool select;

    /// <summary>
    /// 当前选中的项
    /// </summary>
    public static DestinyUI_NatalChartItem selectItem;

    /// <summary>
    /// Tab_DestinyBase 的 id
    /// </summary>
    public int itemId;

    /// <summary>
    /// 当前等级，0 为未解锁
    /// </summary>
    public int level;

    /// <summary>
    /// Tab_DestinyBase.Class value that goes to the spirit select and unselect calls instead of the
    /// natal-chart ones.
    /// </summary>
    private const int SPIRIT_CLASS = 3;

    private GameObject m_Go;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private GameObject m_SelectObj;
    private GameObject m_LockObj;
    private Tab_DestinyBase m_TabData;
    private Action m_OnSelect;

    /// <summary>
    /// go 上的 AttributeList：0 名称，1 等级，2 选中框，3 未解锁标记
    /// </summary>
    public DestinyUI_NatalChartItem(GameObject go)
    {
        m_Go = go;
        AttributeList attrList = go.GetComponent<AttributeList>();
        // The four indices must match the prefab's AttributeList order; without the component the
        // widget fields stay null.
        if (attrList != null)
        {
            m_NameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
            m_LevelLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
            m_SelectObj = attrList.m_lstGameObj[2];
            m_LockObj = attrList.m_lstGameObj[3];
        }
        UIEventListener.Get(go).onClick = OnClick;
    }

    /// <summary>
    /// onSelect：选中后由界面打开详情页
    /// </summary>
    public void Init(Tab_DestinyBase tabData, Action onSelect)
    {
        m_TabData = tabData;
        itemId = tabData.Id;
        m_OnSelect = onSelect;
        UIManager.SetLabel(m_NameLabel, tabData.Name);
        SetSelectFrame(false);
        UpdateItem();
    }

    /// <summary>
    /// 按天命数据刷新等级与解锁状态
    /// </summary>
    public void UpdateItem()
    {
        level = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(itemId);
        if (m_LockObj != null)
        {
            // A level of 0 or below counts as locked; level 3, for example, hides the lock and
            // shows "Lv.3".
            m_LockObj.SetActive(level <= 0);
        }
        if (level > 0)
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("Lv.");
            builder.Append(level);
            UIManager.SetLabel(m_LevelLabel, builder.ToString());
            MyStrBuilder.Recycle(builder);
        }
        else
        {
            UIManager.SetLabel(m_LevelLabel, string.Empty);
        }
    }

    public void OnClick(GameObject go = null)
    {
        if (m_TabData == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The old item is unselected first, so its unselect reaches TheDestinyManager before this
        // item's select call.
        if (selectItem != null && selectItem != this)
        {
            selectItem.Unselect();
        }
        selectItem = this;
        select = true;
        SetSelectFrame(true);

        if (m_TabData.Class == SPIRIT_CLASS)
        {
            GameManager.gameManager.TheDestinyManager.SelectSpirit(itemId, m_TabData.Class);
        }
        else
        {
            GameManager.gameManager.TheDestinyManager.SelectNatalChart(itemId, m_TabData.Class);
        }

        if (m_OnSelect != null)
        {
            m_OnSelect();
        }
    }

    /// <summary>
    /// 取消选中
    /// </summary>
    public void Unselect()
    {
        SetSelectFrame(false);
        // The shared reference is cleared only while it still points here, so unselecting a stale
        // item keeps the current selection.
        if (selectItem == this)
        {
            selectItem = null;
        }
        // An unbound item stops after hiding its frame, because it has no class to route.
        if (m_TabData == null)
        {
            return;
        }
        if (m_TabData.Class == SPIRIT_CLASS)
        {
            GameManager.gameManager.TheDestinyManager.UnselectSpirit(m_TabData.Class);
        }
        else
        {
            GameManager.gameManager.TheDestinyManager.UnselectNatalChart(m_TabData.Class);
        }
    }

    private void SetSelectFrame(bool bSelect)
    {
        if (m_SelectObj != null)
        {
            m_SelectObj.SetActive(bSelect);
        }
    }
}
