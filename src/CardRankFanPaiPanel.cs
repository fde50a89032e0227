/*
 * Shows a four-stage card-flip reward panel driven by the player's daily activity value. Awake
 * wires up the four card objects, progress sprites and labels from the attribute lists and
 * subscribes to the card-state event. Init then reads the activity value once, fills the progress
 * bars, sets each card face up or face down, and may scroll the view. Clicking a face-down card
 * whose stage threshold is met plays the flip animation and sends a reward request, and the cards
 * are redrawn whenever Event_UpdateCardFanPanState fires. Every one of these steps shares the
 * fields activeValue, cardFlopBases and CanOpenIndex.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using ProtoBuf;

public class CardRankFanPaiPanel : ComponentBase
{
    #region 定义变量

    /// <summary>
    /// Activity value read once in Init; every threshold check in this class compares against it.
    /// </summary>
    private float activeValue = 0;

    /// <summary>
    /// Stage rows in table order; index i here pairs with index i of FanPaiItemArr,
    /// CardTableItemArr and CardProgressLabelArr, so the table is expected to hold four rows.
    /// </summary>
    List<Tab_CardFlopBase> cardFlopBases = DataInstance<Tab_CardFlopBase>.Instance.ListData;

    float PosX; //参考物体的X坐标

    float dis;  //相对偏移值

    /// <summary>
    /// Per-stage reward card ids and counts from the player's card data; a non-zero id at index i
    /// means stage i has already been flipped.
    /// </summary>
    private List<int> CardFlopRewardIdData;

    private List<int> CardFlopRewardCountData;

    private UIScrollView m_ScrollView;
    private GameObject m_CardFanPaiItem1;
    private GameObject m_CardFanPaiItem2;
    private GameObject m_CardFanPaiItem3;
    private GameObject m_CardFanPaiItem4;

    /// <summary>
    /// Card display objects shown on the face of each flipped card, filled by SetCardItemState.
    /// </summary>
    GameObject[] CardTableItemArr = new GameObject[4];

    GameObject[] FanPaiItemArr = new GameObject[4];
    
    /// <summary>
    /// Status text under each card: already flipped, ready to flip, or the activity still needed.
    /// </summary>
    private UILabel[] CardProgressLabelArr = new UILabel[4];
    /// <summary>
    /// One progress segment sprite per stage gap, filled by UpdateProgressValue.
    /// </summary>
    private UISprite m_ProgressValue1;

    private UISprite m_ProgressValue2;

    private UISprite m_ProgressValue3;

    private UISprite m_ProgressValue4;

    private UILabel m_ProgressLabel1;

    private UILabel m_ProgressLabel3;

    private UILabel m_ProgressLabel5;

    private UILabel m_ProgressLabel6;

    private UILabel m_ProgressLabel7;

    /// <summary>
    /// Index of the last face-down card in loop order whose threshold is met, set during
    /// UpdataCardItemState; it starts at -1 and is not reset between refreshes.
    /// </summary>
    private int CanOpenIndex = -1;

    #endregion

    /// <summary>
    /// Order matters: InitAttr must assign the objects before Init touches them, and OnEnable is
    /// called directly so the state event is subscribed before the first refresh.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        Init();
    }

    /// <summary>
    /// Indices into the attribute lists follow the prefab's slot order; some slots, such as labels
    /// 5 and 7, are not read here.
    /// </summary>
    private void InitAttr()
    {
        var listAttr = GetAttrList();
        m_ScrollView = listAttr.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_CardFanPaiItem1 = listAttr.m_lstGameObj[2];
        m_CardFanPaiItem2 = listAttr.m_lstGameObj[3];
        m_CardFanPaiItem3 = listAttr.m_lstGameObj[4];
        m_CardFanPaiItem4 = listAttr.m_lstGameObj[5];
        FanPaiItemArr[0] = m_CardFanPaiItem1;
        FanPaiItemArr[1] = m_CardFanPaiItem2;
        FanPaiItemArr[2] = m_CardFanPaiItem3;
        FanPaiItemArr[3] = m_CardFanPaiItem4;


        // The Back face is the clickable, face-down side, and each button routes to the handler
        // for its own stage.
        m_CardFanPaiItem1.transform.Find("Scale/Control/Back").GetComponent<UIButton>().onClick.Add(new EventDelegate(CardBtnClick1));
        m_CardFanPaiItem2.transform.Find("Scale/Control/Back").GetComponent<UIButton>().onClick.Add(new EventDelegate(CardBtnClick2));
        m_CardFanPaiItem3.transform.Find("Scale/Control/Back").GetComponent<UIButton>().onClick.Add(new EventDelegate(CardBtnClick3));
        m_CardFanPaiItem4.transform.Find("Scale/Control/Back").GetComponent<UIButton>().onClick.Add(new EventDelegate(CardBtnClick4));

        CardTableItemArr[0] = listAttr.m_lstGameObj[10];
        CardTableItemArr[1] = listAttr.m_lstGameObj[11];
        CardTableItemArr[2] = listAttr.m_lstGameObj[12];
        CardTableItemArr[3] = listAttr.m_lstGameObj[13];


        m_ProgressValue1 = listAttr.m_lstSprite[0];
        m_ProgressValue2 = listAttr.m_lstSprite[1];
        m_ProgressValue3 = listAttr.m_lstSprite[2];
        m_ProgressValue4 = listAttr.m_lstSprite[3];


        CardProgressLabelArr[0] = listAttr.m_lstLabel[0];
        CardProgressLabelArr[1] = listAttr.m_lstLabel[1];
        CardProgressLabelArr[2] = listAttr.m_lstLabel[2];
        CardProgressLabelArr[3] = listAttr.m_lstLabel[3];

        m_ProgressLabel1 = listAttr.m_lstLabel[4];

        m_ProgressLabel3 = listAttr.m_lstLabel[6];

        m_ProgressLabel5 = listAttr.m_lstLabel[8];

        m_ProgressLabel6 = listAttr.m_lstLabel[9];

        m_ProgressLabel7 = listAttr.m_lstLabel[10];

        // Fixed captions come from the Param of client config rows.
        UIManager.SetLabel(m_ProgressLabel1, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10100).Param.ToString());
        UIManager.SetLabel(m_ProgressLabel3, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10101).Param.ToString());
        UIManager.SetLabel(m_ProgressLabel5, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10103).Param.ToString());
        UIManager.SetLabel(m_ProgressLabel6, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10105).Param.ToString());
        UIManager.SetLabel(m_ProgressLabel7, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10107).Param.ToString());

        // Each card back uses the sprite named by the matching stage row, so the table needs at
        // least four rows.
        for (int i = 0; i < FanPaiItemArr.Length; i++)
        {
            UIManager.SetSprite(FanPaiItemArr[i].transform.Find("Scale/Control/Back").GetComponent<UISprite>(), DataInstance<Tab_CardFlopBase>.Instance.ListData[i].CardSpriteName);
        }

    }

    public override void OnEnable()
    {
        // Any later change to the flip data redraws the cards through UpdataCardItemState.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardFanPanState, UpdataCardItemState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardFanPanState, UpdataCardItemState);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribes the event so the manager keeps no handler pointing at a destroyed panel.
        OnDisable();
    }

    private void Init()
    {
        // The stored mission value is taken modulo 1000, so a non-negative value yields 0 to 999.
        activeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly) % 1000;

        // Bars come first, then card states, because GoDefaultCardItem reads the CanOpenIndex that
        // UpdataCardItemState sets.
        UpdateProgressValue();
        UpdataCardItemState();
        GoDefaultCardItem();
    }

    /// <summary>
    /// 默认进入副本界面的时候,滑动到最前面2个没有开启的
    /// </summary>
    private void GoDefaultCardItem()
    {
        // Scrolling happens only when the third or fourth card is ready; the spring moves the
        // scroll view 415 units left with strength 5.
        if (CanOpenIndex == 2 || CanOpenIndex == 3)
        {
            Vector3 offset = new Vector3(-415, 0, 0);
            SpringPanel.Begin(m_ScrollView.gameObject, offset, 5);
        }
    }

    private void UpdateProgressValue()
    {
        float tempValue = 0;
        // Each bar after the first keeps 2/14 of its length at each end, and the value-driven part
        // spans the middle 10/14.
        float animotionLength = 1 / 14f;
        // The first segment is plain linear: with ActiveLimit 20 and activeValue 10, the fill is
        // 0.5.
        if (activeValue >= 0 && activeValue <= cardFlopBases[0].ActiveLimit)
        {
            tempValue = activeValue / cardFlopBases[0].ActiveLimit;

            m_ProgressValue1.fillAmount = tempValue;
        }
        else if (activeValue > cardFlopBases[0].ActiveLimit && activeValue <= cardFlopBases[1].ActiveLimit)
        {
            m_ProgressValue1.fillAmount = 1;

            float tempDis = (cardFlopBases[1].ActiveLimit - cardFlopBases[0].ActiveLimit);

            // With limits 20 and 60 and activeValue 40, the gap is 40, and 20/40 times 10/14 gives
            // 5/14; the 2/14 start offset then makes 7/14, half the bar. At activeValue 60 the
            // test below is met, and 10/14 plus 4/14 fills the bar exactly.
            float tempValue1 = (activeValue - cardFlopBases[0].ActiveLimit) / tempDis * (1 - animotionLength * 4);

            if (activeValue - cardFlopBases[0].ActiveLimit >= tempDis)
            {
                tempValue = tempValue1 + animotionLength * 4;
            }
            else
            {
                tempValue = tempValue1 + animotionLength * 2;
            }
            m_ProgressValue2.fillAmount = tempValue;
        }
        else if (activeValue > cardFlopBases[1].ActiveLimit && activeValue <= cardFlopBases[2].ActiveLimit)
        {
            m_ProgressValue1.fillAmount = 1;

            m_ProgressValue2.fillAmount = 1;

            // Same scheme as the second segment, measured from stage 2's limit.
            float tempDis = (cardFlopBases[2].ActiveLimit - cardFlopBases[1].ActiveLimit);

            float tempValue1 = (activeValue - cardFlopBases[1].ActiveLimit) / tempDis * (1 - animotionLength * 4);

            if (activeValue - cardFlopBases[1].ActiveLimit >= tempDis)
            {
                tempValue = tempValue1 + animotionLength * 4;
            }
            else
            {
                tempValue = tempValue1 + animotionLength * 2;
            }

            m_ProgressValue3.fillAmount = tempValue;
        }
        else if (activeValue > cardFlopBases[2].ActiveLimit && activeValue <= cardFlopBases[3].ActiveLimit)
        {
            m_ProgressValue1.fillAmount = 1;

            m_ProgressValue2.fillAmount = 1;

            m_ProgressValue3.fillAmount = 1;

            float tempDis = (cardFlopBases[3].ActiveLimit - cardFlopBases[2].ActiveLimit);

            float tempValue1 = (activeValue - cardFlopBases[2].ActiveLimit) / tempDis * (1 - animotionLength * 4);

            if (activeValue - cardFlopBases[2].ActiveLimit >= tempDis)
            {
                tempValue = tempValue1 + animotionLength * 4;
            }
            else
            {
                tempValue = tempValue1 + animotionLength * 2;
            }

            m_ProgressValue4.fillAmount = tempValue;
        }
        else
        {
            // Reached when activeValue exceeds the last limit or falls outside every range,
            // including a negative value; all four bars are full.
            m_ProgressValue1.fillAmount = 1;

            m_ProgressValue2.fillAmount = 1;

            m_ProgressValue3.fillAmount = 1;

            m_ProgressValue4.fillAmount = 1;
        }
    }
    private void UpdataCardItemState()
    {
        // Re-read on each refresh so the lists reflect rewards granted since the last event;
        // activeValue is not re-read here.
        CardFlopRewardIdData = GameManager.gameManager.PlayerDataPool.CardGameData.m_CardFlopRewardIdList;
        CardFlopRewardCountData = GameManager.gameManager.PlayerDataPool.CardGameData.m_CardFlopRewardCountList;
        // Loops over the table rows and indexes the four-element arrays and both reward lists with
        // the same i, so each list needs at least as many entries as the table.
        for (int i = 0; i < cardFlopBases.Count; i++)
        {
            if (CardFlopRewardIdData[i] != 0)
            {
                SetCardItemState(FanPaiItemArr[i], true, cardFlopBases[i], i, CardFlopRewardIdData[i], CardFlopRewardCountData[i], CardTableItemArr[i]);
            }
            else
            {
                SetCardItemState(FanPaiItemArr[i], false, cardFlopBases[i], i);
            }
        }
    }

    /// <summary>
    /// 刷新item状态
    /// </summary>
    /// <param name="go"> cardItem</param>
    /// <param name="isUnLock">是否已经领取该奖励</param>
    /// <param name="cardFlopBase">配置表数据</param>
    /// <param name="index">下标</param>
    /// <param name="cardId">卡片id</param>
    /// <param name="getCount">卡片数量</param>
    /// <param name="cardTableItem">cardTable的item</param>
    private void SetCardItemState(GameObject go, bool isUnLock, Tab_CardFlopBase cardFlopBase, int index = -1, int cardId = -1, int getCount = -1, GameObject cardTableItem = null)
    {
        // Restores scale and hides the ready highlight before choosing a state, so a card flipped
        // since the last refresh loses its highlight.
        go.transform.localScale = Vector3.one;
        go.transform.transform.Find("TipEffect").gameObject.SetActive(false);
        if (isUnLock)
        {
            go.transform.Find("Scale/Control/Front").gameObject.SetActive(true);
            go.transform.Find("Scale/Control/Back").gameObject.SetActive(false);
            // Flipped branch: shows the front face and builds the revealed card from the reward
            // id, looking up its quality in the card data.
            UIManager.SetLabel(CardProgressLabelArr[index], StrDictionary.GetClientDictionaryString(171033));
            ListCardInfo cardInfo = null;
            cardInfo = new ListCardInfo();
            cardInfo.Id = cardId;
            cardInfo.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(cardInfo.Id);

            // Adds the display component to the table item or reuses the existing one;
            // UpdataCardItemState passes the full argument list whenever it takes this branch.
            var comp = this.CheckAndAddComp<CardTableItem>(cardTableItem, true);
            comp.Init(cardInfo, false, false);

            comp.ShowTreasureHuntBg(true);

            comp.ShowNoneCountCardMask(false);

            comp.SetCardLabelCount(getCount);

            var go1 = go.transform.Find("Scale/Control/Front/BoomEffect").gameObject;
            // The quality effect is created only when the holder is empty, so repeated refreshes
            // do not stack effects.
            if (go1.transform.childCount == 0)
            {
                string effectName1 = null;
                switch (cardInfo.Quanlity)
                {
                    case CardGameData.eCardQuanlity.GOLD:
                        effectName1 = "WSUIEffect/WS_UI_TuLuXunBao_02_Boom_2";
                        break;
                    case CardGameData.eCardQuanlity.RED:
                        effectName1 = "WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_4";
                        break;
                    case CardGameData.eCardQuanlity.ORANGE:
                        effectName1 = "WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_3";
                        break;
                    case CardGameData.eCardQuanlity.PURPLE:
                        effectName1 = "WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_2";
                        break;
                    case CardGameData.eCardQuanlity.BLUE:
                        effectName1 = "WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_1";
                        break;
                    // Any other quality returns without creating an effect.
                    default:
                        return;
                }
                EffectManager.Instance.CreateEffect(effectName1, go1, 0, "ItemEffect");
            }
        }
        else
        {
            // Face-down branch: with enough activity the card shows its highlight and records its
            // index as CanOpenIndex.
            if (activeValue >= cardFlopBase.ActiveLimit)
            {
                CanOpenIndex = index;
                go.transform.transform.Find("TipEffect").gameObject.SetActive(true);
                UIManager.SetLabel(CardProgressLabelArr[index], StrDictionary.GetClientDictionaryString(171038));
            }
            else
            {
                string perActiveValueStr = "";
                // Each stage reads its own config row as the argument for the shared text; an
                // index outside 0 to 3 leaves the label empty.
                switch (index)
                {
                    case 0:
                        perActiveValueStr = StrDictionary.GetClientDictionaryString(171034, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10102).Param);
                        break;
                    case 1:
                        perActiveValueStr = StrDictionary.GetClientDictionaryString(171034, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10104).Param);
                        break;
                    case 2:
                        perActiveValueStr = StrDictionary.GetClientDictionaryString(171034, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10106).Param);
                        break;
                    case 3:
                        perActiveValueStr = StrDictionary.GetClientDictionaryString(171034, DataInstance<Tab_ClientConfig>.Instance.GetDataById(10108).Param);
                        break;
                }

                UIManager.SetLabel(CardProgressLabelArr[index], perActiveValueStr);
            }
        }
    }
    private void CardBtnClick1()
    {
        // A click below the threshold shows a tip and sends nothing.
        if (activeValue < cardFlopBases[0].ActiveLimit)
        {
            MessageTipManager.ShowTips(171035);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22043);
        // Enabling the Animator under Scale plays the flip before the request is sent; the card's
        // face changes only later, in UpdataCardItemState.
        FanPaiItemArr[0].transform.Find("Scale").gameObject.GetComponent<Animator>().enabled = true;

        CG_CardGetRward_Ask message = new CG_CardGetRward_Ask();
        // The request carries Type 1 and the stage row's Id.
        message.Type = 1;
        message.TabId = cardFlopBases[0].Id;
        NetworkSystem.Instance.SendMessage(message);
    }

    /// <summary>
    /// 阶段2翻牌
    /// </summary>
    private void CardBtnClick2()
    {
        // Same flow as CardBtnClick1, for stage index 1.
        if (activeValue < cardFlopBases[1].ActiveLimit)
        {
            MessageTipManager.ShowTips(171035);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22043);
        FanPaiItemArr[1].transform.Find("Scale").gameObject.GetComponent<Animator>().enabled = true;

        var message = new CG_CardGetRward_Ask();
        message.Type = 1;
        message.TabId = cardFlopBases[1].Id;
        NetworkSystem.Instance.SendMessage(message);
    }

    /// <summary>
    /// 阶段3翻牌
    /// </summary>
    private void CardBtnClick3()
    {
        // Same flow as CardBtnClick1, for stage index 2.
        if (activeValue < cardFlopBases[2].ActiveLimit)
        {
            MessageTipManager.ShowTips(171035);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22043);
        FanPaiItemArr[2].transform.Find("Scale").gameObject.GetComponent<Animator>().enabled = true;

        var message = new CG_CardGetRward_Ask();
        message.Type = 1;
        message.TabId = cardFlopBases[2].Id;
        NetworkSystem.Instance.SendMessage(message);
    }

    /// <summary>
    /// 阶段4翻牌
    /// </summary>
    private void CardBtnClick4()
    {
        // Same flow as CardBtnClick1, for stage index 3.
        if (activeValue < cardFlopBases[3].ActiveLimit)
        {
            MessageTipManager.ShowTips(171035);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22043);
        FanPaiItemArr[3].transform.Find("Scale").gameObject.GetComponent<Animator>().enabled = true;

        var message = new CG_CardGetRward_Ask();
        message.Type = 1;
        message.TabId = cardFlopBases[3].Id;
        NetworkSystem.Instance.SendMessage(message);
    }

    /// <summary>
    /// Shows the panel at (100, 15), or hides it by moving it to (5000, 5000) rather than
    /// deactivating the object.
    /// </summary>
    public void ResetPosition(bool isActive)
    {
        if (isActive)
        {
            this.transform.localPosition = new Vector3(100f, 15f, 0f);
        }
        else
        {
            this.transform.localPosition = new Vector3(5000f, 5000f, 0f);
        }
    }
}
