/*
 * Shows one rune in the bag. Awake caches the item control and the name, step and level labels
 * from fixed attribute list indices. Init fills them from an item and its common item row.
 * InitEmety clears the icon and hides all three labels, so it can be used to show an empty slot.
 */
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 背包看到的符文预制体
/// </summary>
public class RuneBagItem : ComponentBase
{
    private AttributeList m_AttrList;
    public UIItemCtrl m_ItemCtrl;
    UILabel m_NameLab;
    UILabel m_JieLab;
    UILabel m_LevelLab;
    const int m_ContainerBagBitParam = 3801;
    int m_BitNum;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // The display flag count is derived once from the fixed parameter and passed to every
        // ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(m_ContainerBagBitParam);
        m_AttrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[0]);
        m_NameLab = m_AttrList.m_lstLabel[0];
        m_JieLab = m_AttrList.m_lstLabel[1];
        m_LevelLab = m_AttrList.m_lstLabel[2];
    }

    public void Init(CItem cItem, Tab_CommonItem nComItem, int nLevel,int nJie)
    {
        //图片
        m_ItemCtrl.ChangeItem(cItem,m_BitNum);
        //名字
        m_NameLab.gameObject.SetActive(true);
        UIManager.SetLabel(m_NameLab, nComItem.Name);
        // The level label is shown only for item ids at or above this fixed threshold; its text is
        // still written in either case.
        if (nComItem.Id < 161000011)
        {
            m_LevelLab.gameObject.SetActive(false);
        }
        else
        {
            m_LevelLab.gameObject.SetActive(true);
        }
        UIManager.SetLabelColorByQuality(m_NameLab, nComItem.Quality);
        //阶数
        if (nJie > 0)
        {
            // A step of zero or less hides the step label instead of showing a name for it.
            m_JieLab.gameObject.SetActive(true);
            UIManager.SetLabel(m_JieLab, Utils.GetStepName(nJie));
        }
        else
        {
            m_JieLab.gameObject.SetActive(false);
        }
        //等级
        StringBuilder sb = MyStrBuilder.Get();
        // Builds text such as "Lv.5" with a pooled builder, which is returned to the pool before
        // the label is set.
        sb.Append("Lv.");
        sb.Append(nLevel);
        string strLevel= sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_LevelLab, strLevel);
    }
    public void InitEmety()
    {
        //图片
        m_ItemCtrl.ChangeItem(null, m_BitNum);
        //名字
        m_NameLab.gameObject.SetActive(false);
        m_JieLab.gameObject.SetActive(false);
        m_LevelLab.gameObject.SetActive(false);
    }
}
