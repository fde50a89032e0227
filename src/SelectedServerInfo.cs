/*
 * Holds the name, address string and index of the chosen server for a widget with a name label and
 * state icon. Awake fills both widgets from the attribute list, and setting ServerName also writes
 * the label text.
 */
using UnityEngine;

public class SelectedServerInfo : ComponentBase
{
    //被选中Server的，显示服务器名和状态的类型。

    public UILabel m_nameLabel;
    public UISprite m_stateIcon;
    private string m_serverName;
	private string m_serverIpAddress = "127.0.0.1:9080";
    //索引值
    private int m_index;
    
    private bool m_Selected = false;

    public Garrevex.Tab_fwqlist m_ServerList;

    public string ServerName
    {
        get
        {
            return m_serverName;
        }
        set
        {
            m_serverName = value;
            // The label is written on every set, so ServerName cannot be set before Awake has
            // bound m_nameLabel.
            m_nameLabel.text = value;
        }
    }
    public string ServerIP
    {
        get
        {
            return m_serverIpAddress;
        }
        set
        {
            m_serverIpAddress = value;
        }
    }

    public int IndexNumber
    {
        get
        {
            return m_index;
        }
        set
        {
            m_index = value;
        }
    }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_nameLabel = attrList.m_lstLabel[0];
        m_stateIcon = attrList.m_lstSprite[0];
    }
}
