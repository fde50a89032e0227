/*
 * Fills a tips panel for one HunGe entry, chosen by id through Event_InitHunGeTips, and sends the
 * open request. Init reads bit (id - 1) of the EMD_ChangeJob4Stage mission data to choose the
 * opened or locked layout. It then loads the Tab_HunGeBase row, writes the attribute rows, colours
 * the experience and item lines, and passes the needed item to the UIItemCtrl. OnClickOpen first
 * checks the previous entry's bit, then item count or experience, and sends CG_OpenHunGe_Ask
 * either at once or after a confirm box. A timer created in Awake calls SetEffectPrs, which turns
 * the button effect on when the last Init set isShowEffect.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.Item;

public class HunGeTips : ComponentBase
{
    /// <summary>
    /// A value of -1 means no timer exists. Awake creates a timer only while this is negative.
    /// </summary>
    int m_TimeId = -1;

    GameObject m_AttrList;
    GameObject m_Btn;

    UILabel m_NeedItem;
    UILabel m_NeedExp;
    UILabel m_Label;

    GameObject m_NeedInfo;
    UILabel m_NameLabel;
    GameObject m_MyPanel;
    GameObject m_MyPanel2;
    /// <summary>
    /// Holds the prefab position of the panel, restored for locked entries after an opened entry
    /// has moved it.
    /// </summary>
    Vector3 m_MyPanelPos;

    /// <summary>
    /// Set by Init. OnClickOpen and OnClickClose read it, so Init must run before either is
    /// clicked.
    /// </summary>
    int nId;
    UIItemCtrl vItemCtrl;

    /// <summary>
    /// NGUI colour prefixes put in front of label text: green when a requirement is met, red when
    /// it is not.
    /// </summary>
    const string Red = "[F93F4C]";
    const string Green = "[34BA45]";
    const int nMustItemId = 105101009;
    /// <summary>
    /// Holds the row from the last Init. OnClickOpen dereferences it, and it stays null when Init
    /// finds no row.
    /// </summary>
    Tab_HunGeBase vCurTab;

    int m_BitNum;

    /// <summary>
    /// Awake adds an instance of list slot 2 under this holder and hides it. After that, only the
    /// holder is toggled.
    /// </summary>
    GameObject m_BtnEffectPrs;

    public override void Awake()
    {
        m_AttrList = transform.Find("Scene/AttrInfo/AttrList").gameObject;
        m_Btn = transform.Find("Scene/Btn").gameObject;
        m_NeedInfo = transform.Find("Scene/NeedInfo").gameObject;
        m_MyPanel = transform.Find("Scene").gameObject;
        // Saved before any Init runs, so that the locked layout can return the panel here.
        m_MyPanelPos = m_MyPanel.transform.localPosition;
        m_MyPanel2 = transform.Find("Scene/Bg (1)").gameObject;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ProtoTable.ItemTable.eShowPosType.ShowPos_8003);

        AttributeList time = GetAttrList();
        m_NeedItem = time.m_lstLabel[0];
        m_NeedExp = time.m_lstLabel[1];
        m_Label = time.m_lstLabel[2];
        m_NameLabel = time.m_lstLabel[3];

        m_BtnEffectPrs = time.m_lstGameObj[1];
        NGUITools.AddChild(m_BtnEffectPrs, time.m_lstGameObj[2]);
        m_BtnEffectPrs.SetActive(false);
        vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(time.m_lstGameObj[0]);

        time.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickOpen));
        time.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickClose));
        // Registers Init straight away so the event works from Awake on.
        OnEnable();

        if (m_TimeId < 0)
        {
            // The 0.2 timer calls SetEffectPrs, which reads isShowEffect as the latest Init left
            // it.
            m_TimeId = TimerManager.Inst.CreateTimer(0.2f, 0.0f, 1, false, SetEffectPrs, null);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitHunGeTips, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitHunGeTips, Init);
        TimerManager.Inst.RemoveTimer(m_TimeId);
    }

    public void Init(int nHunGeId, Vector3 Pos)
    {
        // The button effect is created again on every Init.
        EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_tip_01", m_Btn, 0, "BG_FirstEffect");

        m_Label.text = StrDictionary.GetClientDictionaryString(98110);
        nId = nHunGeId;
        // The bit index is the id minus one, so entry 1 reads bit 0. A set bit selects the opened
        // layout: the panel moves to a fixed position, the second background shows, and the button
        // and needs are hidden.
        if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob4Stage), nHunGeId - 1))
        {
            m_MyPanel.transform.localPosition = new Vector3(-25f, -17f);
            m_MyPanel2.SetActive(true);
            m_Btn.SetActive(false);
            m_NeedInfo.SetActive(false);
        }
        else
        {
            m_MyPanel.transform.localPosition = m_MyPanelPos;
            m_MyPanel2.SetActive(false);
            m_Btn.SetActive(true);
            m_NeedInfo.SetActive(true);
        }
        Tab_HunGeBase data = DataInstance<Tab_HunGeBase>.Instance.GetDataById(nId);
        vCurTab = data;
        // With no row, the red point is refreshed and the panel closes before any label is
        // written.
        if (data == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
            UIManager.CloseUI(UIInfo.HunGeTips);
            return;
        }

        //The rest properities
        Transform AttrTransformList = m_AttrList.transform;
        // Rows are filled by index. AttrList needs at least as many children as AttrIdList has
        // entries, and AttrValueList is read at the same index.
        for (int i = 0; i < data.AttrIdList.Count; i++)
        {
            Transform trans = AttrTransformList.GetChild(i);
            string AttrValue = UIManager.GetAttrValueTxt(data.AttrValueList[i], (EPropertyType)data.AttrIdList[i]);
            string AttrName = StrDictionary.GetClientDictionaryString(data.AttrIdList[i]);
            trans.Find("Name").GetComponent<UILabel>().text = AttrName;
            trans.Find("Value").GetComponent<UILabel>().text = AttrValue;
        }
        // Either requirement on its own sets this true. Experience is checked first, then the item
        // count.
        bool IsCanAdapter = false;
        //Condition
        if (GameManager.gameManager.PlayerDataPool.AttrData.CurExp >= data.NeedExp)
        { m_NeedExp.text = Green + StrDictionary.GetClientDictionaryString(98117, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.AttrData.CurExp), Utils.GetExpString(data.NeedExp)); IsCanAdapter = true; }
        else
        { m_NeedExp.text = Red + StrDictionary.GetClientDictionaryString(98117, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.AttrData.CurExp), Utils.GetExpString(data.NeedExp)); }

        int nLingQiCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.NeedItemId);
        if (nLingQiCount >= data.NeedItemCount)
        { m_NeedItem.text = Green + StrDictionary.GetClientDictionaryString(98116, nLingQiCount.ToString(), data.NeedItemCount.ToString()); IsCanAdapter = true; }
        else
        { m_NeedItem.text = Red + StrDictionary.GetClientDictionaryString(98116, nLingQiCount.ToString(), data.NeedItemCount.ToString()); }

        // Read later by SetEffectPrs when the timer fires.
        isShowEffect = IsCanAdapter;
        m_NameLabel.text = data.Name;
        CItem newItem = new CItem();
        newItem.ItemId = data.NeedItemId;

        newItem.ItemShowGetPath = true;
        // The count the player owns, shown against the needed count set on the next line.
        newItem.ItemCount = nLingQiCount;
        vItemCtrl.SetNeedCount(data.NeedItemCount, true);
        vItemCtrl.ChangeItem(newItem, m_BitNum);
        vItemCtrl.SetBtnOnClickNoneBtn();
        vItemCtrl.m_ShowGetPath = true;
    }

    public void OnClickOpen()
    {
        //Sound
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //Condition
        if (nId == 1 || BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob4Stage), nId - 2))
        {
            // With enough items the request is sent at once. Otherwise, enough experience asks for
            // confirmation through SrueOpen, and failing both shows a tip.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId) >= vCurTab.NeedItemCount)
            {
                //Send
                CG_OpenHunGe_Ask Msg = new CG_OpenHunGe_Ask();
                Msg.Type = (int)Command_OpenImperialPower_Ask.EType.ChangJob4;

                NetworkSystem.Instance.SendMessage(Msg);
                OnClickClose();
            }
            else if (GameManager.gameManager.PlayerDataPool.AttrData.CurExp >= vCurTab.NeedExp)
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(98118), null, SrueOpen);
            }
            else
            {
                MessageTipManager.ShowTips(98112);
            }
        }
        else
        {
            //Find Now Stage
            int nStage = 0;
            // Counts the leading set bits among the first 12. For example, bits 0 and 1 set with
            // bit 2 clear gives nStage 2, so the tip names entry 3.
            for (int i = 0; i < 12; i++)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob4Stage), i))
                {
                    break;
                }
                nStage++;
            }
            Tab_HunGeBase data = DataInstance<Tab_HunGeBase>.Instance.GetDataById(nStage + 1);
            if (data != null)
            {
                MessageTipManager.ShowTips(98111, data.Name);
            }
        }
    }

    /// <summary>
    /// Confirm-box callback. It sends the same request as the direct path without checking again.
    /// </summary>
    void SrueOpen(object param)
    {
        //Send
        CG_OpenHunGe_Ask Msg = new CG_OpenHunGe_Ask();
        Msg.Type = (int)Command_OpenImperialPower_Ask.EType.ChangJob4;

        NetworkSystem.Instance.SendMessage(Msg);
        OnClickClose();
    }

    public void OnClickClose()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
        //Animation  OnUnSelect
        CEventManager.Instance.FireEvent<int>(EEventType.Event_CloseSelectHunGe, nId);
        // The button is hidden before the close, so a panel reused later starts without it until
        // Init shows it.
        m_Btn.SetActive(false);
        UIManager.CloseUI(UIInfo.HunGeTips);
    }

    bool isShowEffect = false;
    void SetEffectPrs(object o)
    {
        // This only switches the effect on. A false value leaves the effect as it was.
        if (isShowEffect)
        {
            m_BtnEffectPrs.SetActive(true);
        }
    }
}
