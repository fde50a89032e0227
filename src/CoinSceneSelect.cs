/*
 * Runs a card-pick sequence over the gold copy award rows. The Event_CoinSelectSceneEndPanel event
 * builds one card per row and deals them, then Update walks nStatue through flipping the cards
 * face down, shuffling them with swap tweens and enabling clicks. Once clicks are on, a countdown
 * in nTime runs, and when it reaches zero the card resting at the first card's starting position
 * is selected and its item id is sent to the server. Cards keep their start positions in vList,
 * and DelayShowOther then DelayClose turn the other cards and close UI 581.
 */
using Garrevex;
using Games.GlobeDefine;
using Games.Item;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinSceneSelect : ComponentBase
{

    /// <summary>
    /// Returns five swap codes in 0..2 where no code equals the one before it; a repeat steps i
    /// back so the slot is drawn again, so 1,0,2,0,1 can occur but never 1,1 side by side.
    /// </summary>
    int[] GetNum()
    {
        int[] vTemp = new int[5];
        for (int i = 0; i < vTemp.Length; i++)
        {
            vTemp[i] = UnityEngine.Random.Range(0, 3);
            if (i > 0 && (vTemp[i] == vTemp[i - 1] ))
            {
                i--;
                continue;
            }
        }

        return vTemp;
    }
    /// <summary>
    /// Tweens card i to card j's current local position and card j to card i's, each over f
    /// seconds; card i's position is captured before either tween starts.
    /// </summary>
    void ExchanggePos(int i, int j, float f)
    {
        // 下标 i 现在的 位置
        m_RewardList[i].m_Self.duration = f;
        Vector3 vTemp = m_RewardList[i].gameObject.transform.localPosition;

        m_RewardList[i].m_Self.to = m_RewardList[j].gameObject.transform.localPosition;

        m_RewardList[i].m_Self.ResetToBeginning();

        m_RewardList[i].m_Self.PlayForward();

        m_RewardList[i].m_Self.onFinished.Clear();

        // When a tween ends its end point becomes its start point, so the next swap starts from
        // where the card now rests.
        m_RewardList[i].m_Self.SetOnFinished(delegate ()
        {
            m_RewardList[i].m_Self.from = m_RewardList[i].m_Self.to; ;
        });


        // 下标 j 现在的 位置
        m_RewardList[j].m_Self.duration = f;

        m_RewardList[j].m_Self.to = vTemp;

        m_RewardList[j].m_Self.ResetToBeginning();

        m_RewardList[j].m_Self.PlayForward();

        m_RewardList[j].m_Self.onFinished.Clear();

        m_RewardList[j].m_Self.SetOnFinished(delegate ()
        {
            m_RewardList[j].m_Self.from = m_RewardList[j].m_Self.to; ;
        });

    }

    /// <summary>
    /// Maps a swap code to a pair of cards: 0 swaps cards 0 and 1, 1 swaps 0 and 2, 2 swaps 1 and
    /// 2; other codes do nothing, and at least three cards must exist.
    /// </summary>
    void DelayChangePos(int n, float f)
    {
        if (n == 0)
        {
            ExchanggePos(0, 1, f);

        }
        else if (n == 1)
        {
            ExchanggePos(0, 2, f);

        }
        else if (n == 2)
        {
            ExchanggePos(1, 2, f);
        }
    }

    public IEnumerator DelayShowChange()   
    {
        float delayF = 0.45f;
        int[] tmpArry = GetNum();
        for (int i = 0; i < 5; i++)
        {
            // The reduction grows with i and accumulates, so swap durations are 0.45, 0.43, 0.39,
            // 0.33 and 0.25 seconds, each shorter than the 0.5 second wait before the next swap.
            delayF -= i* 0.02f ; 
            DelayChangePos(tmpArry[i], delayF);
            yield return new WaitForSeconds(0.5f);
        }
    }

    public IEnumerator DelayShowOther()
    {
        
        yield return new WaitForSeconds(1.5f);
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (!m_RewardList[i].IsSelect )
            {
                // 其余牌翻回去
                m_RewardList[i].BackTurnFront();
            }
        }
        // The close countdown starts only after the other cards are turned, giving 1.5 s plus 3 s
        // before UI 581 closes.
        AddAndProcessCoroutine(DelayClose());

    }

    public IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(3f);
        UIManager.CloseAllTipUI();
        UIManager.CloseUI(581, true, false, null, new object[0]);
    }

    #region 系统函数 和 事件处理
    public override void Awake()
    {
        Init();
        // OnEnable is called here so the event that builds the cards is registered during Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void Init()
    {
                    
        AttributeList tmpAttList = GetAttrList();
        m_Grid = tmpAttList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Label = tmpAttList.m_lstGameObj[1];
        m_Label_2 = m_Label.transform.Find("Label").GetComponent<UILabel>();
        m_RewardItem_1 = tmpAttList.m_lstGameObj[2];
        m_Label_1 = tmpAttList.m_lstGameObj[3].GetComponent<UILabel>();
    }
    #endregion
    private void InitGridItem()
    {   
        float   delta = 0.2f;
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        m_RewardList = new List<CoinSceneSelectCard>() ;
        vList = new List<Vector3>();
        gList = DataInstance<Tab_GoldCopyAward>.Instance.ListData;
        // Gift 数量
        var gameObjGrid = new List<GameObject>();
        m_Label_1.text = StrDictionary.GetClientDictionaryString(30006026);
        // All card objects are fetched before the grid repositions, so the grid lays out every
        // card at once.
        for (int i = 0; i < gList.Count; i++)
        {
            GameObject tmpObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RewardItem_1);
            gameObjGrid.Add(tmpObj);
        }
        m_Grid.Reposition();
        // 添加items
        for (int i = 0; i < gameObjGrid.Count; i++)
        {
            var item = CheckAndAddComp<CoinSceneSelectCard>(gameObjGrid[i]);
            var data = new CItem();
            data.ItemId = gList[i].ID;
            // Each card object is named by its index in the award table.
            gameObjGrid[i].name = i.ToString();
            // 开启特效
            if ( gList[i].ID == 103000941)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinbiFuBen_02", item.m_SquarItem.gameObject, 0, AWARDEffect, -1, null, false);
            }
            
            item.m_ScalePos.enabled = true;
            // Deal tweens are staggered by 0.2 s per card starting at 0.2 s, so cards 0, 1 and 2
            // start at 0.2, 0.4 and 0.6 s.
            item.m_ScalePos.delay = delta + 0.2f * i;
            item.m_ScaleAlpha.delay = delta + 0.2f * i;
            item.m_ScaleAlpha.enabled = true;
            item.m_ScaleAlpha.PlayForward();
            // 发牌 这里只播放一次
            item.m_ScalePos.PlayForward();
            item.InitItem(gList[i], data,this);
            m_RewardList.Add(item);
            // Cards stay unclickable until Update reaches state 3.
            item.bCanClick = false;
        }
        // Positions are read after Reposition, so vList[0] is where the first card was laid out;
        // the timeout pick in Update looks for the card sitting on that spot.
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            // vList item 最初的位置
            m_RewardList[i].m_Self.from = m_RewardList[i].gameObject.transform.localPosition;
            vList.Add(m_RewardList[i].m_Self.from);
        }



    }

    public override void Update()
    {
        // The counter grows by one per Update call, not by elapsed time. The thresholds below
        // therefore count calls: cards flip back on the third call, the shuffle starts on the next
        // call, and clicks open on the fourth call after that.
        m_DelayTime++;

        if (m_DelayTime > 2 && nStatue == 0)
        {
            CardTurnBack();
            m_DelayTime = 0f;
            nStatue = 1;
        }
        if (m_DelayTime > 0.8f && nStatue == 1)
        {
            AddAndProcessCoroutine(DelayShowChange());
            m_DelayTime = 0f;
            nStatue = 2;
        }

        if (m_DelayTime > 3 && nStatue == 2)
        {
            // 开启
            for (int i = 0; i < m_RewardList.Count; i++)
            {
                m_RewardList[i].bCanClick = true;
                UIChecker.SetActive(m_RewardList[i].m_Back, true);
            }

            // bTurnBackEnd lets the countdown below start in this same call.
            bTurnBackEnd = true;
            m_DelayTime = 0f;
            nStatue = 3;
        }
        // 查找是否有 选中的卡
        if (nStatue == 3)
        {
            for (int i = 0; i<m_RewardList.Count;i++)
            {
                if (m_RewardList[i].IsSelect)
                {
                    bHasSelectOne = true;
                }
            }
        }

        // nTime drops by one per call from 10; on the call where it reaches 0, the loop finds the
        // card sitting at vList[0], selects it and sends its item id as the choice.
        if ( nTime > 0 && bTurnBackEnd == true )
        {
            nTime -= 1;
            m_Label_1.text = StrDictionary.GetClientDictionaryString(30006010);
            UIChecker.SetActive(m_Label, true);
            m_Label_2.text = StrDictionary.GetClientDictionaryString(30006011,(int)nTime);
            if (nTime <= 0)
            {
                for (int i = 0; i < vList.Count; i++)
                {
                    if (m_RewardList[i].gameObject.transform.localPosition == vList[0] )
                    {
                        CG_ChooseGoldMoney xMsg = new CG_ChooseGoldMoney();
                        xMsg.ChooseType = m_RewardList[i].m_itemId;
                        m_RewardList[i].OnSelectCard();
                        NetworkSystem.Instance.SendMessage(xMsg);
                    }
                }
            }
        }
    }

    public override void OnEnable()
    {
        
        CEventManager.Instance.RegisterEvent(EEventType.Event_CoinSelectSceneEndPanel, InitGridItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CoinSelectSceneEndPanel, InitGridItem);
    }



    void CardTurnBack()
    {
        for (int i = 0; i< m_RewardList.Count; i++)
        {
            // Tip UIs are closed before each card flips face down.
            UIManager.CloseAllTipUI();
            m_RewardList[i].FrontTurnBack();
        }
    }

    private string AWARDEffect = "GoldAwardEffect";

    /// <summary>
    /// Cards in award-table order; the indexes given to ExchanggePos refer to this list, not to
    /// where cards currently sit.
    /// </summary>
    private System.Collections.Generic.List<CoinSceneSelectCard> m_RewardList;

    List<Tab_GoldCopyAward> gList; 

    UIGrid m_Grid;

    GameObject m_Label;

    GameObject m_RewardItem_1;

    UILabel m_Label_1;

    UILabel m_Label_2;

    private GameObject itemRoot01;

    /// <summary>
    /// 每个item 的坐标
    /// </summary>
    List<Vector3> vList;

    /// <summary>
    /// 卡片状态 ; 0 等待翻过去 1 已翻过去  2 位置变动中 3 开启点击 
    /// </summary>
    int nStatue;

    /// <summary>
    /// 延迟时间 
    /// </summary>
    float m_DelayTime;

    public bool bTurnBackEnd;
    
    public bool bHasSelectOne;  

    /// <summary>
    /// Countdown length in Update calls; it only decreases while bTurnBackEnd is true.
    /// </summary>
    public float nTime = 10f;
    
}
