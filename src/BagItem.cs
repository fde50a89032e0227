//背包子物品
using UnityEngine;
/// <summary>
/// One bag slot that shows either the item control or a locked sprite, plus a selection marker.
/// </summary>
public class BagItem : ComponentBase
{
    //背包子物品
    private AttributeList list;
    //道具控件
    public UIItemCtrl m_ItemCtrl { get; set; }

    //未解锁
    public GameObject m_UnlockSp { get; set; }

    //道具id
    public int m_ItemId { get; set; }
    //选中取消
    public GameObject m_SelectSp { get; set; }

    //组件初始化
    private void InitAtr()
    {
        // The slots are wired once, and later InitItem calls reuse these references.
        if (null != list)
        {
            return;
        }
        list = GetAttrList();
        // The attribute list needs slots 0 to 2, in this order: item control, locked sprite,
        // selection sprite.
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[0], true);
        m_UnlockSp = list.m_lstGameObj[1];
        m_SelectSp = list.m_lstGameObj[2];
    }

    //初始化
    public void InitItem()
    {
        //组件初始化
        InitAtr();

        // Resets the slot to unlocked and unselected.
        SetUnlock(false);
        SetSelect(false);
    }

    //设置是否激活
    public void SetUnlock(bool bUnlock)
    {
        // The item control and the locked sprite are always shown opposite to each other.
        m_ItemCtrl.gameObject.SetActive(!bUnlock);
        m_UnlockSp.SetActive(bUnlock);
    }

    // 设置是否选中
    public void SetSelect(bool bSelect)
    {
        m_SelectSp.SetActive(bSelect);
    }
}
