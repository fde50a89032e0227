/*
 * Card-pick screen built from the Tab_XingYuPingFen row chosen by XingYuAskRewardID, with one card
 * per RandomItemIdList entry, each fading in on a staggered delay. A countdown in Update picks the
 * first card when it reaches zero. After a flip event, the selected card refreshes; DelayShowOther
 * then turns the remaining cards after 0.8 s, and DelayClose sends CG_OptOnCSEnd and closes the UI
 * after another 3 s.
 */
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class XingYuSceneSelect : ComponentBase
{

    /// <summary>
    /// Decremented by one per Update call and shown truncated to an int, so 10 displays 9 down to
    /// 0.
    /// </summary>
    public float nTime = 10.0f;

    UIGrid m_Grid = null;
    GameObject m_Label = null;
    GameObject m_RewardItem_1 = null;

    UILabel m_Label_1 = null;
    UILabel m_Label_2 = null;
    GameObject itemRoot01;

    
    private List<XingYuSceneSelectCard> m_RewardList;
	
	public bool bHasSelectOne;

    #region 初始化UI和Init数据

    public override void Awake()
    {
        Init();
        InitGridItem();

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

    /// <summary>
    /// Card i starts its fade after delay + 0.2 * i, e.g. card 2 after 0.6 s. Cards are created and
    /// positioned before their controllers are set up. Click is disabled while cards are added, and
    /// enabled with backs shown only after all are in the list. A missing config leaves the list
    /// empty.
    /// </summary>
    private void InitGridItem()
    {
        //资源延迟显示，防止有些资源没有完成加载，出现显示问题
        float delay = 0.2f;

        if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        m_RewardList = new List<XingYuSceneSelectCard>();
        List<GameObject> rewardObjList = new List<GameObject>();
        m_Label_1.text = StrDictionary.GetClientDictionaryString(30006010);
        Tab_XingYuPingFen rewardCfg = DataInstance<Tab_XingYuPingFen>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingYuAskRewardID);
        if (null != rewardCfg)
        {
         
            for (int i = 0; i < rewardCfg.RandomItemIdList.Count; i++)
            {
                GameObject tmpGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RewardItem_1);
                rewardObjList.Add(tmpGo);
            }
            m_Grid.Reposition();

            for (int i = 0; i < rewardObjList.Count; i++)
            {
                XingYuSceneSelectCard itemCtrl = CheckAndAddComp<XingYuSceneSelectCard>(rewardObjList[i]);
                itemCtrl.m_ScaleAlpha.delay = delay  + 0.2f * i ;
                itemCtrl.m_ScaleAlpha.enabled = true;
                itemCtrl.m_ScaleAlpha.PlayForward();
                itemCtrl.InitItem(this, i);
                m_RewardList.Add(itemCtrl);
                itemCtrl.bCanClick = false;


            }

            for (int i = 0; i < m_RewardList.Count; i++)
            {
                m_RewardList[i].bCanClick = true;
                m_RewardList[i].m_Back.SetActive(true);
            }




        }
    }
    #endregion

    #region 计时器
    /// <summary>
    /// Auto-pick fires once, on the call that brings nTime to zero or below, since later calls fail
    /// the outer check; an empty list skips it.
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
    #endregion

    /// <summary>
    /// 隐藏被选中的牌，前移
    /// </summary>
    public void SetItemsShow(int alreayShowIndex)
    {

        int i = 0;
        for (int j = 0; j < m_RewardList.Count; j++)
        {
            if (m_RewardList[j].m_index != alreayShowIndex)
            {
                i ++;
                m_RewardList[j].SetItemShow(i);
            }
        }
    }

    #region 延迟翻牌
    /// <summary>
    /// Turns every unselected card face up after 0.8 s, then chains the close coroutine.
    /// </summary>
    public IEnumerator DelayShowOther()
    {
        yield return new WaitForSeconds(0.8f);
        for(int i = 0;i<m_RewardList.Count;i++)
        {
            if(!m_RewardList[i].IsSelect)
                m_RewardList[i].BackTurnFront();
        }
        AddAndProcessCoroutine(DelayClose());
    }
    #endregion
    #region 汐语界面关闭
    /// <summary>
    /// After 3 s, closes tip UIs, sends the end request with OptRequest 0, then closes this screen.
    /// </summary>
    public IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(3f);
        UIManager.CloseAllTipUI();
        CG_OptOnCSEnd vEnd = new CG_OptOnCSEnd();
        vEnd.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(vEnd);
        UIManager.CloseUI((int)UIInfo.XingYuSceneLogic);
    }
    #endregion
}
