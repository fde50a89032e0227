/*
 * A tab button for a title menu. Awake fills the UI fields by index from the bound attribute list.
 * Callers then switch between the selected and unselected backgrounds, set one name on both
 * labels, and rotate or hide a submenu arrow. The red point shows when the backpack holds any item
 * whose id is in m_tc.TitleIDList.
 */
using Garrevex;
using UnityEngine;

public class MainTitleTableItemBtn : ComponentBase
{
    //UI
    public UISprite m_unSelectedBg;
    public UISprite m_selectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_NewIconObj; //更新
    private GameObject m_RedPoint;
    public GameObject m_arrow;  //二级菜单符号

    //属性
    public int Index { get; set; }
    public bool Selected { get; set; }
    public Tab_TitleClass m_tc;

    public override void Awake()
    {
        //获取绑定的UI
        SetAttributes();
    }

    //获取绑定的UI
    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Indices 0 to 6 must match the order of the bound attribute list, so it needs at least
        // seven entries.
        m_unSelectedBg = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_NewIconObj = attrList.m_lstGameObj[4];
        m_arrow = attrList.m_lstGameObj[5];
        m_RedPoint = attrList.m_lstGameObj[6];
    }

    /// <summary>
    /// 选中
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowSelectedBtn(bool isShow)
    {
        // Only one of the two backgrounds is active at a time.
        m_selectedBg.gameObject.SetActive(isShow);
        m_unSelectedBg.gameObject.SetActive(!isShow);
    }

    /// <summary>
    /// 设置标题名字
    /// </summary>
    /// <param name="name"></param>
    public void SetNameLabel(string name)
    {
        // Both labels get the same text, so changing the selection needs no relabeling.
        m_selectedNameLabel.text = name;
        m_unSelectedNameLabel.text = name;
    }

    /// <summary>
    /// 隐藏箭头
    /// </summary>
    public void HideArrow()
    {
        m_arrow.gameObject.SetActive(false);
    }

    /// <summary>
    /// 向下箭头
    /// </summary>
    public void DownArrow()
    {
        m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// 向上箭头
    /// </summary>
    public void UpArrow()
    {
        // A 180-degree turn around Z flips the arrow up, and DownArrow resets it to 0.
        m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
    }

    /// <summary>
    /// 显示更新图标
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowRedPoint(bool isShow)
    {
        // This toggles the update icon; m_RedPoint is set only by UpdateMainRedPoint.
        m_NewIconObj.SetActive(isShow);
    }

    /// <summary>
    /// 根据背包标题道具数量显示红点
    /// </summary>
    public void UpdateMainRedPoint()
    {
        // With no title class set, the red point keeps its current state.
        if(m_tc == null)
        {
            return;
        }
        bool showPoint = false;
        for(int i = 0;i < m_tc.TitleIDList.Count;i++)
        {
            // Ids of -1 are skipped. For example, a list of {-1, 2001} with two of item 2001 in
            // the backpack shows the point, and the loop stops at the first match.
            if(m_tc.TitleIDList[i] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_tc.TitleIDList[i]) > 0)
            {
                showPoint = true;
                break;
            }
        }
        m_RedPoint.SetActive(showPoint);
    }

}
