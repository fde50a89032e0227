using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// One formation row of the guild formation panel: its icon, name and level, the selected and
/// unselected backgrounds (switched by the panel) and the red point (set by the panel).
/// </summary>
public class GuildFormationUnit : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public GameObject m_Alert;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UISprite m_Icon;

    // Formation index in the guild formation level list (1 and up).
    public int m_FormationIndex = -1;

    public override void Awake()
    {
        InitAttr();
    }

    private void InitAttr()
    {
        AttributeList attr = gameObject.GetComponent<AttributeList>();
        m_selectedBg = attr.m_lstGameObj[0];
        m_unSelectedBg = attr.m_lstGameObj[1];
        m_Alert = attr.m_lstGameObj[2];
        m_NameLabel = attr.m_lstLabel[0];
        m_LevelLabel = attr.m_lstLabel[1];
        m_Icon = attr.m_lstSprite[0];
    }

    /// <summary>
    /// Shows formation index at the given level; the type row is index * 1000.
    /// </summary>
    public void SetFormationList(int level, int index)
    {
        m_FormationIndex = index;
        Tab_GuildFormationTypeNew tabType = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
        if (tabType == null)
        {
            LogModule.DebugLog("表Tab_GuildFormationTypeNew中的ID為" + (index * 1000) + "的字段缺失");
            return;
        }
        SetLevelLabel(tabType, level);
    }

    public void SetLevelLabel(Tab_GuildFormationTypeNew tabType, int level)
    {
        if (tabType != null)
        {
            m_NameLabel.text = tabType.Name;
            m_Icon.spriteName = tabType.Icon;
        }
        // Same text as the panel writes after an upgrade: "（Lv" and the level.
        StringBuilder numStr = MyStrBuilder.Get();
        numStr.Append(StrDictionary.GetClientDictionaryString(1663086));
        numStr.Append(" ");
        numStr.Append(level);
        m_LevelLabel.text = numStr.ToString();
        MyStrBuilder.Recycle(numStr);
    }
}
