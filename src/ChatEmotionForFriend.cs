/*
 * Builds one clickable cell per Tab_ChatExpression row and names each cell after its expression
 * id. A click appends that id's code to the chat input of the nearest ancestor
 * SendMessagePanelLogic. That panel is looked up once in Awake and kept for every later click.
 * Cells are built only in Awake.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 好友私聊界面的表情面板：列出聊天表情（Tab_ChatExpression），点击把表情代码 [:id] 加到所在私聊界面的输入框
/// </summary>
public class ChatEmotionForFriend : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private SendMessagePanelLogic m_ParentPanel;

    /// <summary>
    /// AttributeList：0 表情格子，1 表情条目
    /// </summary>
    public override void Awake()
    {
        List<GameObject> lstObj = GetAttrList().m_lstGameObj;
        m_Grid = lstObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = lstObj[1];
        // The template is hidden so only its active clones show in the grid.
        m_ItemPrefab.SetActive(false);
        m_ParentPanel = FindParentPanel();
        BuildItems();
    }

    private SendMessagePanelLogic FindParentPanel()
    {
        // The search starts at the direct parent and climbs until it finds the first ancestor
        // carrying a SendMessagePanelLogic. It returns null when none has one.
        Transform parent = transform.parent;
        while (parent != null)
        {
            SendMessagePanelLogic panel = ComponentFactory.Inst.GetComponent<SendMessagePanelLogic>(parent.gameObject);
            if (panel != null)
            {
                return panel;
            }
            parent = parent.parent;
        }
        return null;
    }

    private void BuildItems()
    {
        List<Tab_ChatExpression> lstExpression = DataInstance<Tab_ChatExpression>.Instance.ListData;
        for (int i = 0; i < lstExpression.Count; i++)
        {
            Tab_ChatExpression expression = lstExpression[i];
            GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            item.SetActive(true);
            // OnEmotionClick parses this name back into the id, so the cell name must stay the
            // plain number.
            item.name = expression.Id.ToString();
            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                // The sprite name is the table Icon with "01" appended.
                sprite.spriteName = expression.Icon + "01";
            }
            UIEventListener.Get(item).onClick = OnEmotionClick;
        }
        m_Grid.Reposition();
    }

    private void OnEmotionClick(GameObject go)
    {
        int nId;
        // A cell whose name does not parse as an int ignores the click.
        if (go == null || !int.TryParse(go.name, out nId))
        {
            return;
        }
        // Without a parent panel or its input field nothing is added and no sound plays.
        if (m_ParentPanel == null || m_ParentPanel.mChatMessage == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIInput input = m_ParentPanel.mChatMessage;
        // The builder is taken from MyStrBuilder and returned after ToString. For example, input
        // "hi" and id 5 give "hi[:5]".
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(input.value);
        builder.Append("[:");
        builder.Append(nId);
        builder.Append("]");
        input.value = builder.ToString();
        MyStrBuilder.Recycle(builder);
    }
}
