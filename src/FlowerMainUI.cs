using Garrevex;
using UnityEngine;

/// <summary>
/// The flower-giving window ("FlowerUI"): who gets the flowers (name and guid, empty when the
/// player still has to pick a friend), which flower item and how many. Send asks the server with
/// CG_SendFlower_Ask; GC_SendFlower_Ret_Handler closes the window on success. The window opens
/// from the item tips, chat and marriage missions through OnFlowerUI or Event_FlowerUIOpen.
/// Children: TargetName (label), FlowerName (label), Count (input), SendBtn, CloseBtn.
/// </summary>
public class FlowerMainUI : ComponentBase
{
    private UILabel m_TargetName;
    private UILabel m_FlowerName;
    private UIInput m_CountInput;
    private bool m_bInited;

    private string m_OtherName = "";
    private long m_OtherGuid;
    private int m_FlowerId = -1;

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_TargetName = transform.Find("TargetName").GetComponent<UILabel>();
        m_FlowerName = transform.Find("FlowerName").GetComponent<UILabel>();
        m_CountInput = transform.Find("Count").GetComponent<UIInput>();
        UIEventListener.Get(transform.Find("SendBtn").gameObject).onClick = OnSendClick;
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = OnCloseClick;
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.UnRegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, OnFlowerUI);
        CEventManager.Instance.RegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, OnFlowerUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, OnFlowerUI);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// strName/lGuid: the receiver (null/0 when none is chosen yet); nFlowerId: the flower item.
    /// </summary>
    public void OnFlowerUI(string strName, long lGuid, int nFlowerId)
    {
        InitInspector();
        m_OtherName = strName ?? "";
        m_OtherGuid = lGuid;
        m_FlowerId = nFlowerId;
        m_TargetName.text = m_OtherName;
        Tab_CommonItem flowerTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nFlowerId);
        m_FlowerName.text = flowerTab != null ? flowerTab.Name : "";
        if (string.IsNullOrEmpty(m_CountInput.value))
        {
            m_CountInput.value = "1";
        }
    }

    private void OnSendClick(GameObject go)
    {
        int nCount;
        if (m_FlowerId < 0 || m_OtherGuid <= 0 || !int.TryParse(m_CountInput.value, out nCount) || nCount <= 0)
        {
            return;
        }
        CG_SendFlower_Ask ask = new CG_SendFlower_Ask();
        ask.FlowerId = m_FlowerId;
        ask.OtherPlayerId = m_OtherGuid;
        ask.OtherPlayerName = m_OtherName;
        ask.MainPlayerName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
        ask.FlowerCount = nCount;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnCloseClick(GameObject go)
    {
        UIManager.CloseUI(UIInfo.FlowerUI);
    }
}
