using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Card flip screen after a XingYu mop-up (扫荡). Like the copy-scene screen (XingYuSceneSelect), the
/// player picks one reward card before nTime runs out; as the player is not in the copy scene, the
/// screen only closes itself at the end.
/// </summary>
public class XingYuMopUpUILogic : ComponentBase
{
    private const string UIName = "XingYuSceneSaoDangUI";

    public float nTime = 10.0f;

    UIGrid m_Grid = null;
    GameObject m_Label = null;
    GameObject m_RewardItem_1 = null;

    UILabel m_Label_1 = null;
    UILabel m_Label_2 = null;
    GameObject itemRoot01;

    private List<XingYuSceneSelectCard> m_RewardList;

    public bool bHasSelectOne;

    public override void Awake()
    {
        Init();
        InitGridItem();

        // Update runs once a second, so nTime counts seconds.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
    }

    //点击翻牌完成后处理
    private void UpdatePanel()
    {
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].IsSelect)
            {
                m_RewardList[i].UpdatePanel();
                return;
            }
        }
    }

    private void Init()
    {
        AttributeList vAttrList = GetAttrList();
        m_Grid = vAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Label = vAttrList.m_lstGameObj[1];
        m_Label_2 = m_Label.transform.Find("Label").GetComponent<UILabel>();
        m_RewardItem_1 = vAttrList.m_lstGameObj[2];
        m_Label_1 = vAttrList.m_lstGameObj[3].transform.Find("Label").GetComponent<UILabel>();
    }

    private void InitGridItem()
    {
        if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        m_RewardList = new List<XingYuSceneSelectCard>();
        m_Label_1.text = StrDictionary.GetClientDictionaryString(30006010);
        Tab_XingYuPingFen rewardCfg = DataInstance<Tab_XingYuPingFen>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingYuAskRewardID);
        if (null == rewardCfg)
        {
            return;
        }

        List<GameObject> rewardObjList = new List<GameObject>();
        for (int i = 0; i < rewardCfg.RandomItemIdList.Count; i++)
        {
            rewardObjList.Add(NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RewardItem_1));
        }
        m_Grid.Reposition();

        // Each card fades in 0.2s after the one before it.
        for (int i = 0; i < rewardObjList.Count; i++)
        {
            XingYuSceneSelectCard itemCtrl = CheckAndAddComp<XingYuSceneSelectCard>(rewardObjList[i]);
            itemCtrl.m_ScaleAlpha.delay = 0.2f + 0.2f * i;
            itemCtrl.m_ScaleAlpha.enabled = true;
            itemCtrl.m_ScaleAlpha.PlayForward();
            itemCtrl.InitItem(this, i);
            itemCtrl.bCanClick = true;
            itemCtrl.m_Back.SetActive(true);
            m_RewardList.Add(itemCtrl);
        }
    }

    /// <summary>
    /// When time reaches zero the first card is chosen for the player.
    /// </summary>
    public override void Update()
    {
        if (nTime > 0)
        {
            nTime--;
            if (!m_Label.activeSelf)
            {
                m_Label.SetActive(true);
            }
            m_Label_2.text = StrDictionary.GetClientDictionaryString(30006011, (int)nTime);
            if (nTime <= 0 && null != m_RewardList && m_RewardList.Count > 0)
            {
                m_RewardList[0].OnSelectCard();
            }
        }
    }

    /// <summary>
    /// The chosen card shows reward entry 0; the other cards show entries 1, 2 ... in order.
    /// </summary>
    public void SetItemsShow(int alreayShowIndex)
    {
        int i = 0;
        for (int j = 0; j < m_RewardList.Count; j++)
        {
            if (m_RewardList[j].m_index != alreayShowIndex)
            {
                i++;
                m_RewardList[j].SetItemShow(i);
            }
        }
    }

    /// <summary>
    /// Flips the unchosen cards 0.8s after the pick, then closes the screen 3s later.
    /// </summary>
    public IEnumerator DelayShowOther()
    {
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (!m_RewardList[i].IsSelect)
            {
                m_RewardList[i].BackTurnFront();
            }
        }
        AddAndProcessCoroutine(DelayClose());
    }

    private IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(3f);
        UIPathData pathData = UIPathData.GetUIPathData(UIName);
        if (pathData != null)
        {
            UIManager.CloseUI(pathData.id);
        }
    }
}
