/*
 * Shows one queued world-boss notice at a time, with its head icon and a name and level label,
 * taken from the front of WorldBossData.ShowAttentionList. Init reads the queue head through
 * Tab_WorldBoss, Tab_RoleBaseAttr and Tab_CharModel; closing dequeues and shows the next entry or
 * fires Event_CloseBossAttentionUI once the queue is empty. The goto button requests travel to the
 * head entry and then empties the whole queue.
 */
using System.Text;
using Garrevex;
using UnityEngine;

internal class WorldBossAttentionUILogic : ComponentBase
{
    private UITexture HeadIcon;

    private UILabel NameLabel;

    private GameObject m_Button;

    private WorldBossData BossData => GameManager.gameManager.PlayerDataPool.WorldBossData;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    private void InitAttr()
    {
        // Uses fixed indexes: texture 0, label 0, game object 0 and buttons 0 and 1.
        AttributeList attrList = GetAttrList();
        HeadIcon = attrList.m_lstTexture[0];
        NameLabel = attrList.m_lstLabel[0];
        m_Button = attrList.m_lstGameObj[0];
        UIButton component = attrList.m_lstUIButton[0].GetComponent<UIButton>();
        component.onClick.Add(new EventDelegate(OnGotoBtnClick));
        UIButton component2 = attrList.m_lstUIButton[1].GetComponent<UIButton>();
        component2.onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitBossAttention, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitBossAttention, Init);
    }

    public void OnCloseBtnClick()
    {
        // Dequeue assumes a non-empty queue, which holds as long as Init has shown an entry.
        BossData.ShowAttentionList.Dequeue();
        if (BossData.ShowAttentionList.Count > 0)
        {
            Init();
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
        }
    }

    public void OnGotoBtnClick()
    {
        // The id is read before OnCloseBtnClick, because that call dequeues it.
        int num = BossData.ShowAttentionList.Peek();
        OnCloseBtnClick();
        BossData.RequestGotoWorldBoss(num);
        // Drops any remaining notices after travelling, then fires the close event again in case
        // OnCloseBtnClick showed the next one.
        BossData.ShowAttentionList.Clear();
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
    }

    private void Init()
    {
        if (BossData == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
        }
        else if (BossData.ShowAttentionList.Count <= 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
        }
        else
        {
            int id = BossData.ShowAttentionList.Peek();
            Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
            // If any table lookup fails, the panel keeps its previous contents and stays open.
            if (dataById == null)
            {
                return;
            }
            Tab_RoleBaseAttr dataById2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataById.Param);
            if (dataById2 == null)
            {
                return;
            }
            Tab_CharModel dataById3 = DataInstance<Tab_CharModel>.Instance.GetDataById(dataById2.CharModelID);
            // Head pictures that are empty or contain "Nil" are not loaded, so the texture keeps
            // its earlier image.
            if (dataById3 != null && !string.IsNullOrEmpty(dataById3.HeadPic) && !dataById3.HeadPic.Contains("Nil"))
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossIcon/" + dataById3.HeadPic, HeadIcon));
            }
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(dataById2.Name);
            // Built without separators, e.g. a boss named Wolf at level 50 gives "WolfLv.50".
            stringBuilder.Append("Lv.");
            stringBuilder.Append(dataById2.Level);
            string text = stringBuilder.ToString();
            // The string is taken before the pooled builder is handed back, and the builder is not
            // used after Recycle.
            MyStrBuilder.Recycle(stringBuilder);
            UIManager.SetLabel(NameLabel, text);
        }
    }
}
