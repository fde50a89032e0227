/*
 * One entry in a list of four PK modes: InitItem shows the name for index 0 to 3, and a click
 * sends CG_ChangePkModel with the matching model ID, then closes the panel by event. Awake must
 * run before InitItem, because it loads the names.
 */
using Garrevex;
using UnityEngine;

public class PkModelItem : ComponentBase
{
    public UILabel m_PkName;
    private int[] m_PkModelId;
    private string[] m_PkModelName;
    private int m_Index;
  
    public override void Awake()
    {
        m_PkName = transform.Find("Label").GetComponent<UILabel>();
        // Entry i pairs with dictionary string 2003268+i, so index 1 sends model 13.
        m_PkModelId = new int[] { 0, 13, 14, 15 };
        m_PkModelName = new string[4];
        for (int i = 0; i < m_PkModelName.Length; i++)
        {
            m_PkModelName[i] = StrDictionary.GetClientDictionaryString(2003268+i);
        }
        
    }

    public void InitItem(int nIndex)
    {
        m_PkName = transform.Find("Label").GetComponent<UILabel>();
        m_Index = nIndex;


        m_PkName.text = m_PkModelName[nIndex];

    }

    public void ItemBtnOnClick()
    {
        CG_ChangePkModel kMessage = new CG_ChangePkModel();
        kMessage.PkModelId = m_PkModelId[m_Index];
        NetworkSystem.Instance.SendMessage(kMessage);
        CEventManager.Instance.FireEvent(EEventType.Event_ClosePkPanel);
    }
    
}
