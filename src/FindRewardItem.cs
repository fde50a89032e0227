/*
 * Shows one reward entry: Init_FindRewardItem builds a CItem for the UIItemCtrl found in Awake and
 * sets a count label formatted by GetBigValueString, which abbreviates large values only for items
 * whose Tab_CommonItem row has bNumConvert set.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// FindRewardItem — 单条可找回的奖励物品
/// 包含: 物品图标 + 数量显示 (万/亿 格式化)
/// </summary>
public class FindRewardItem : ComponentBase
{
    // ─── 组件引用 ───
    private UIItemCtrl ItemCtrl;           // UI物品图标控制器
    private AttributeList m_AttriList;     // 预制组件属性列表

    // ─── 组件初始化 ───
    public override void Awake()
    {
        m_AttriList = GetAttrList();
        // Awake must run before Init_FindRewardItem, which relies on ItemCtrl.
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[0]);
        // lstGameObj[0] = 物品图标容器
    }

    /// <summary>
    /// 初始化找回物品条目 — 设置物品图标、数量、点击事件
    /// </summary>
    /// <param name="nItemId">物品ID (来自 Tab_CommonItem)</param>
    /// <param name="nItemCount">物品数量</param>
    /// <param name="IsDanWei">未使用</param>
    public void Init_FindRewardItem(int nItemId, long nItemCount = 1L, bool IsDanWei = false)
    {
        CItem item = new CItem();
        item.ItemId = nItemId;
        // The CItem count is cast to int, while the label below formats the full long value.
        item.ItemCount = (int)nItemCount;
        ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(EItemShowType.FindReward));

        // 格式化数量显示: 数量不为1时显示
        string bigValueString = GetBigValueString(nItemCount, nItemId);
        // A count of exactly 1 leaves the count label unset.
        if (nItemCount != 1L)
        {
            ItemCtrl.SetCountLabel(bigValueString);
        }
        ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    /// <summary>
    /// 大数格式化
    /// ─ 从 Tab_CommonItem 读 bNumConvert 标志
    /// ─ >= 1万亿: X.XX兆
    /// ─ >= 1亿: X亿+
    /// ─ >= 1万: X万+
    /// ─ 否则原始数字
    /// </summary>
    public string GetBigValueString(long lValue, int nItemId)
    {
        bool flag = false;
        // A missing Tab_CommonItem row leaves flag false, so the plain number is returned.
        Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (dataById != null)
        {
            flag = dataById.bNumConvert;
        }
        string text = null;
        if (flag)
        {
            if (lValue >= 1000000000000L)
            {
                // Values of a trillion or more keep two decimals, e.g. 1500000000000 gives 1.50
                // followed by the literal unit.
                text = string.Format("{0:F2}兆", (double)lValue / 1000000000000.0);
            }
            else if (lValue >= 100000000L)
            {
                // Integer division truncates, e.g. 250000000 gives 2, then dictionary entry
                // 1663032 and a plus sign.
                text = string.Format("{0}{1}+", lValue / 100000000L, StrDictionary.GetClientDictionaryString(1663032));
            }
            else if (lValue >= 10000L)
            {
                // Likewise 129999 gives 12, then dictionary entry 1663033 and a plus sign.
                text = string.Format("{0}{1}+", lValue / 10000L, StrDictionary.GetClientDictionaryString(1663033));
            }
            else
            {
                text = string.Format("{0}", lValue);
            }
        }
        else
        {
            text = lValue.ToString();
        }
        return text;
    }
}
