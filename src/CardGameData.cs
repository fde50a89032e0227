/// <summary>
/// Keeps the client-side copy of a card collection and its star pictures: fragment counts, levels
/// and level-table ids per card, plus per-star-picture state, star power, challenge count and
/// random-property gear ids, all in fixed arrays indexed by id minus one. CleanUp allocates the
/// arrays, so the constructor runs it before any other call. Server messages fill or patch the
/// arrays: FillCards loads everything, and the Lighten, Redraw, Challenge and JiBan handlers write
/// at once. Card updates are queued by UpdateCardData and applied one per Update call. After each
/// write the handlers fire UI events and rerun the red-point checks, which read the same arrays
/// through the query methods.
/// </summary>
public class CardGameData
{
    /// <summary>
    /// Card ids 1 to 256 map to slots 0 to 255 of m_Cards, m_CardLevels and m_CardLevelIdList; ids
    /// outside that range are ignored by setters and read as 0 by getters.
    /// </summary>
    public const int Max_Card_Count = 256;      //256张卡
    /// <summary>
    /// Size of all five star-picture arrays, indexed by star picture or JiBan id minus one.
    /// </summary>
    public const int Max_JiBan_Count = 128;      //128个羁绊
    public const int Max_Challenge_Count = 3;    //最大挑战值
    public const float DIVISION_FACTOR = 100.0f;

    public const float Max_Card_QualityLevel_Count = 28.0f;    //28个卡牌等级

    /// <summary>
    /// Values 0 to 6 in this order; GetCardQuality casts the table's InitQuality to it, and
    /// GetCardQualitySprite switches on its int values.
    /// </summary>
    public enum eCardQuanlity
    {
        WHITE = 0,
        GREEN,
        BLUE,
        PURPLE,
        ORANGE,
        RED,
        GOLD,
    }

    public enum eGoToCardShopType
    {
        None = 0,
        FromCardTab,
        FromStarPictureTab,
    }

    public int CarScore
    {
        get;  set;
    }

    public bool ShouldOpenPanel
    {
        get;
        set;
    }

    //卡牌
    public int[] m_Cards; //卡牌剩余碎片数量
    /// <summary>
    /// Lighten writes 1 and Redraw writes 2; GetStarPictureState casts the byte to
    /// Garrevex.eStarPictureState, and SetJiBanLevel/GetJiBanLevel read and write this same array.
    /// </summary>
    public byte[] m_spState; //0,未点亮，1已点亮，2已点亮已洗练
    public byte[] m_spExtraPropGearId1; //各个羁绊随机的卡牌1对应的随机属性池
    public byte[] m_spExtraPropGearId2; //各个羁绊随机的卡牌2对应的随机属性池
    public byte[] m_spStarPower;  //对应洗练的次数
    public byte[] m_spChallengeCount;    //对应挑战的次数
    /// <summary>
    /// Read by IsLightened, CheckCardRedPointById, CanCardActive and IsCardMaxLevel, so a nonzero
    /// level is what makes a card count as lit.
    /// </summary>
    public  byte[] m_CardLevels;    //对应卡牌的等级，0代表未点亮
    /// <summary>
    /// Row id into Tab_ChapterCardLevelUp, used by GetCardCombatByID and IsCardMaxLevel together
    /// with the level in m_CardLevels.
    /// </summary>
    public int[] m_CardLevelIdList;         //卡牌等级的 PrivateCardLevel表 ID
    /// <summary>
    /// Six entries, one for each quality WHITE through RED; GOLD (6) has no entry here, unlike the
    /// seven-entry arrays below.
    /// </summary>
    public static string[] m_quanlityResName = new string[]
    {
        "card_0",
        "card_1",
        "card_2",
        "card_3",
        "card_4",
        "card_5",
    };

    /// <summary>
    /// Seven entries indexed by eCardQuanlity, WHITE (0) to GOLD (6).
    /// </summary>
    public static string[] m_cardItemQualityResName = new string[]
    {
        "card_white",
        "card_green",
        "card_blue",
        "card_purple",
        "card_orange",
        "card_red",
        "card_gold",
    };

    public static string[] m_qualityLevelResName = new string[]
    {
        "Quality_0",
        "Quality_1",
        "Quality_2",
        "Quality_3",
        "Quality_4",
        "Quality_5",
        "Quality_6",
    };

    public static string[] m_qualityIconResName = new string[]
    {
        "QualityBig_0",
        "QualityBig_1",
        "QualityBig_2",
        "QualityBig_3",
        "QualityBig_4",
        "QualityBig_5",
        "QualityBig_6",
    };


    //卡牌 奖励领取状态 
    public System.Collections.Generic.List<int> m_AlreadyGetRewardList = null;
    /// <summary>
    /// Parallel to m_CardFlopRewardCountList: entry i of one pairs with entry i of the other.
    /// </summary>
    public System.Collections.Generic.List<int> m_CardFlopRewardIdList = null;
    public System.Collections.Generic.List<int> m_CardFlopRewardCountList = null;
    public int CardRankStatu { get; set; }
    public int AutoMaticStatu { get; set; }
    public int OpenPanelForStarPictureId { get; set; }
    public eGoToCardShopType GoToCardShopType { get; set; }
    public bool NoMoreWarningYunaBaoConsume { get; set; } 

    //卡牌数据更新
    System.Collections.Generic.Queue<Garrevex.GC_Update_Card_Data> mCardDataMsgQueue;

    /// <summary>
    /// CleanUp allocates every array, list and the queue, so without this call every other member
    /// would meet null fields.
    /// </summary>
    public CardGameData()
    {
        CleanUp();
    }

    /// <summary>
    /// Replaces every array with a fresh zeroed one and empties the lists and queue, so pending
    /// card messages are dropped; CarScore, CardRankStatu, AutoMaticStatu and
    /// OpenPanelForStarPictureId are not reset here.
    /// </summary>
    public void CleanUp()
    {
        ShouldOpenPanel = false;
        GoToCardShopType = eGoToCardShopType.None;

        m_Cards = new int[Max_Card_Count];
        m_CardLevels = new byte[Max_Card_Count];
        m_CardLevelIdList = new int[Max_Card_Count];
        NoMoreWarningYunaBaoConsume = false;

        m_spState = new byte[Max_JiBan_Count];
        m_spExtraPropGearId1 = new byte[Max_JiBan_Count];
        m_spExtraPropGearId2 = new byte[Max_JiBan_Count];
        m_spStarPower = new byte[Max_JiBan_Count];
        m_spChallengeCount = new byte[Max_JiBan_Count];

        m_AlreadyGetRewardList = new System.Collections.Generic.List<int>();
        m_CardFlopRewardIdList = new System.Collections.Generic.List<int>();
        m_CardFlopRewardCountList = new System.Collections.Generic.List<int>();
        mCardDataMsgQueue = new System.Collections.Generic.Queue<Garrevex.GC_Update_Card_Data>();
    }

    /// <summary>
    /// Takes an already reduced id in 1..256 and writes slot id-1; zero, negative or larger ids are
    /// silently ignored.
    /// </summary>
    private void PrivateSetCardCount(int cardId, int cardCount)
    {
        if (cardId <= 0 || cardId > Max_Card_Count)
        {
            return;
        }

        m_Cards[cardId - 1] = cardCount;
    }

    /// <summary>
    /// Returns 0 for ids outside 1..256, so callers cannot tell an unknown id from a card with no
    /// fragments.
    /// </summary>
    private int PrivateGetCardCount(int cardId)
    {
        if (cardId <= 0 || cardId > Max_Card_Count)
        {
            return 0;
        }

        return m_Cards[cardId - 1];
    }

    //卡牌数量一个byte不够用了，所用设置接口加了
    public const int CardItemMod = 120000000;
    public const int CardItemFator = 100;
    /// <summary>
    /// Reduces the id modulo CardItemMod (120000000) first, so a plain id 5 and an item-style id
    /// 120000005 both reach slot 4; a negative id stays negative after % and is ignored.
    /// </summary>
    public void SetCardCount(int cardId, int cardCount)
    {
        int nKey = cardId % CardItemMod;
        PrivateSetCardCount(nKey, cardCount);
    }

    /// <summary>
    /// Same modulo reduction as SetCardCount; for example 120000010 becomes 10 and reads
    /// m_Cards[9].
    /// </summary>
    public int GetCardCount(int cardId)
    {
        int nKey = cardId % CardItemMod;
        return PrivateGetCardCount(nKey);
    }

    /// <summary>
    /// Level and level-table id are written together so the pair in m_CardLevels and
    /// m_CardLevelIdList stays consistent.
    /// </summary>
    private void PrivateSetCardLevel(int cardId, byte cardLevel, int cardLevelId)
    {
        if (cardId <= 0 || cardId > Max_Card_Count)
        {
            return;
        }

        m_CardLevels[cardId - 1] = cardLevel;
        m_CardLevelIdList[cardId - 1] = cardLevelId;
    }

    private byte PrivateGetCardLevel(int cardId)
    {
        if (cardId <= 0 || cardId > Max_Card_Count)
        {
            return 0;
        }

        return m_CardLevels[cardId - 1];
    }

    private int PrivateGetCardLevelID(int cardId)
    {
        if (cardId <= 0 || cardId > Max_Card_Count)
        {
            return 0;
        }

        return m_CardLevelIdList[cardId - 1];
    }

    /// <summary>
    /// Reduces the id modulo CardItemMod like SetCardCount, then stores level and table row id in
    /// the same slot.
    /// </summary>
    public void SetCardLevel(int cardId, byte cardLevel, int cardLevelId)
    {
        int nKey = cardId % CardItemMod;
       PrivateSetCardLevel(nKey, cardLevel, cardLevelId);
    }

    public byte GetCardLevel(int cardId)
    {
        int nKey = cardId % CardItemMod;
        return PrivateGetCardLevel(nKey);
    }

    public int GetCardLevelId(int cardId)
    {
        int nKey = cardId % CardItemMod;
        return PrivateGetCardLevelID(nKey);
    }

    /// <summary>
    /// Looks up the card's table row with the id as given, without the modulo reduction, and falls
    /// back to WHITE when no row exists.
    /// </summary>
    public eCardQuanlity GetCardQuality(int cardId)
    {
        Garrevex.Tab_ChapterCardBase pTab = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (pTab == null)
        {
            return eCardQuanlity.WHITE;
        }
        return (eCardQuanlity)pTab.InitQuality;
    }

    /// <summary>
    /// Loads a full snapshot: the int lists are copied element by element and the byte arrays with
    /// Array.Copy, each using the length the message carries.
    /// </summary>
    public void FillCards(Garrevex.WELTATROCard card)
    {
        for (int i = 0; i < card.m_Cards.Count; i++)
        {
            m_Cards[i] = card.m_Cards[i];
        }

        for (int i = 0; i < card.m_CardLevelIds.Count; i++)
        {
            m_CardLevelIdList[i] = card.m_CardLevelIds[i];
        }

        System.Array.Copy(card.m_CardLevels, m_CardLevels, card.m_CardLevels.Length);
        System.Array.Copy(card.m_spState, m_spState, card.m_spState.Length);
        System.Array.Copy(card.m_spExtraPropGearId1, m_spExtraPropGearId1, card.m_spExtraPropGearId1.Length);
        System.Array.Copy(card.m_spExtraPropGearId2, m_spExtraPropGearId2, card.m_spExtraPropGearId2.Length);
        System.Array.Copy(card.m_spStarPower, m_spStarPower, card.m_spStarPower.Length);
        System.Array.Copy(card.m_spChallengeCount, m_spChallengeCount, card.m_spChallengeCount.Length);
        CarScore = card.m_cardScore;

        // Red-point data is refreshed and the card button event fired only when bit 13 of the
        // player's FunctionOpen flags is set.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 13))
        {
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnCardBtn);
        }
    }

    /// <summary>
    /// Stores the new JiBan level through SetJiBanLevel, which writes m_spState, then fires the
    /// JiBan, red-point and panel events.
    /// </summary>
    public void UpdateJiBanData(Garrevex.GC_JiBan_LevelUp_Ret vMsg)
    {
        SetJiBanLevel(vMsg.jiBanId, vMsg.jiBansLevel);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, vMsg.jiBanId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanPanel);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateCardRankRedPoint, false);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }

    /// <summary>
    /// Only buffers the message; the arrays change later when Update dequeues it.
    /// </summary>
    public void UpdateCardData(Garrevex.GC_Update_Card_Data vMsg)
    {
        mCardDataMsgQueue.Enqueue(vMsg);
    }

    /// <summary>
    /// Applies at most one queued message per call, so several queued messages take that many calls
    /// to apply, in arrival order.
    /// </summary>
    public void Update()
    {

        if (mCardDataMsgQueue.Count > 0)
        {
            RealUpdateCardData(mCardDataMsgQueue.Dequeue());
        }
    }

    /// <summary>
    /// Chooses one of three paths: card break (decompose), level-up, or any other count change; the
    /// red-point and panel events at the end run for all three.
    /// </summary>
    public void RealUpdateCardData(Garrevex.GC_Update_Card_Data vMsg)
    {
        if (vMsg.isCardBreak)
        {
            int totalDecomponsedNum = 0;

            int nChangeCount = 0;
            // Without decomCardCount the decomposed amount is the drop in count: old 10 and new 7
            // add 3 to totalDecomponsedNum; rises are not counted.
            if (vMsg.decomCardCount.Count == 0)   //如果是手动点击，这个list是空的, 
            {
                for (int i = 0; i < vMsg.cardsId.Count; i++)
                {
                    // The old count must be read before SetCardCount overwrites it, or the change
                    // would always be zero.
                    nChangeCount = GetCardCount(vMsg.cardsId[i]) - vMsg.cardsAmount[i];
                    SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
                    if (nChangeCount > 0)
                    {
                        totalDecomponsedNum += nChangeCount;
                    }

                    CEventManager.Instance.FireEvent<int>(EEventType.Event_CardItemInfoUpdate, vMsg.cardsId[i]);
                }
            }
            else   //不是手动点击Decompose按钮 
            {
                for (int i = 0; i < vMsg.cardsId.Count; i++)
                {
                    // Here the per-card decomposed amounts come from the message, indexed in step
                    // with cardsId.
                    totalDecomponsedNum += vMsg.decomCardCount[i];
                    SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_CardItemInfoUpdate, vMsg.cardsId[i]);
                }
            }

            // Tip 11513 shows the total decomposed and the score gained, only when the server
            // reports a positive addScore.
            if (vMsg.addScore > 0)
            {
                MessageTipManager.ShowTips(11513, totalDecomponsedNum, vMsg.addScore);
            }

            CarScore = vMsg.cardScore;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainCardCount);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnCardBtn);
        }
 
        else if (vMsg.isCardLevelUp)
        {
            // Count, level and level-table id are written before the per-card events fire, so
            // listeners read the new values.
            for (int i = 0; i < vMsg.cardsId.Count; i++)
            {
                SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
                SetCardLevel(vMsg.cardsId[i], vMsg.cardsLevel[i], vMsg.cardsLevelID[i]);
                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, vMsg.cardsId[i], true);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_CardItemInfoUpdate, vMsg.cardsId[i]);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnCardBtn);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateChapterStarPictureLightenedCount, vMsg.cardsId[i]);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanPanel);
            }
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
        else  //其它更新卡牌方式
        {
            // arrCreated[i] holds new minus old count for card i; positive values go into the gain
            // text, zero values into stbJoy, and negative ones only update the count.
            int[] arrCreated = new int[vMsg.cardsAmount.Count];

            Garrevex.Tab_CardBase cardTable = null;

            System.Text.StringBuilder stbCreatedCard = new System.Text.StringBuilder();
            System.Text.StringBuilder stbJoy = new System.Text.StringBuilder();

            for (int i = 0; i < vMsg.cardsId.Count; i++)
            {
                cardTable = Garrevex.DataInstance<Garrevex.Tab_CardBase>.Instance.GetDataById(vMsg.cardsId[i]);
                // Ids with no Tab_CardBase row are skipped entirely, including the SetCardCount,
                // so their stored count is left as it was.
                if (cardTable != null)
                {
                    // Example: stored 2, message 5 gives 3, which shows as the card name followed
                    // by " x3".
                    arrCreated[i] = vMsg.cardsAmount[i] - GetCardCount(vMsg.cardsId[i]);
                    if (arrCreated[i] > 0)
                    {
                        string sNameColor = UIManager.Get3rdLevelUIColorByQuality(cardTable.Quality);
                        bool bQualityEnough = true;
                        // A quality below 4 keeps the card out of the gain text when isQuality is
                        // set; the chat shout below does not check this.
                        if (vMsg.isQuality && cardTable.Quality < 4)    //如果是卡牌品质升级，只广播 橙卡及以上
                        {
                            bQualityEnough = false;
                        }
                        // A single & evaluates both sides; the name is added only when tips are on
                        // and the quality check passed.
                        if (!vMsg.isNoTips & bQualityEnough)
                        {
                            stbCreatedCard.Append(sNameColor).Append(cardTable.CardName).Append("[-]").Append(" x").Append(arrCreated[i]).Append(" ");
                        }
                        
                        // The personal chat message is sent only when the message carries no
                        // positive addScore.
                        if (vMsg.addScore <= 0)   //拆卡卡牌不广播
                        {
                            string sCardNameColor = sNameColor + cardTable.CardName + "[-]";
                            GameManager.gameManager.ChatManager.AddPersonMessage(Garrevex.ESystemMessageType.SystemShout_KaPai, sCardNameColor, arrCreated[i]);  
                        }
                    }
                    else if (arrCreated[i] == 0)
                    {
                        stbJoy.Append(cardTable.CardName).Append(" ");
                    }

                    // Written after the difference above is computed, since that difference needs
                    // the old count.
                    SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_CardItemInfoUpdate, vMsg.cardsId[i]);
                    CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, vMsg.cardsId[i], false);
                }
            }

            // CarScore takes the message score before the tip text and before the events below,
            // which pass this.CarScore.
            CarScore = vMsg.cardScore;

            string sOutputStr = "";
            bool bHandledCardScore = false;
            // With score gained and no new cards the message uses string 11543 built from stbJoy
            // and marks bHandledCardScore; with new cards it uses 11504; without score it uses
            // 11503 only if there were new cards.
            if (vMsg.addScore > 0)
            {
                if (string.IsNullOrEmpty(stbCreatedCard.ToString()))
                {
                    sOutputStr = StrDictionary.GetClientDictionaryString(11543, stbJoy.ToString(), vMsg.addScore);
                    bHandledCardScore = true;
                }
                else
                {
                    sOutputStr = StrDictionary.GetClientDictionaryString(11504, stbCreatedCard.ToString(), stbJoy.ToString(), vMsg.addScore); 
                }
            }
            else if(!string.IsNullOrEmpty(stbCreatedCard.ToString()))
            {
                sOutputStr = StrDictionary.GetClientDictionaryString(11503, stbCreatedCard.ToString()); 
            }

            //新卡获得特殊处理卡牌分数
            if (vMsg.isSyncCardScore)
            {
                // The score event fires with the message value, and UpdateCardScore then writes it
                // into the player's money with tips enabled.
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateCardScore, vMsg.cardScore);
                UpdateCardScore(vMsg.cardScore, false);
            }

            // bHandledCardScore lets the 11543 text show even when isNoTips is set; an empty
            // string is never shown.
            if (!vMsg.isNoTips || bHandledCardScore)
            {
                if (!string.IsNullOrEmpty(sOutputStr))
                {
                    MessageTipManager.ShowTips(sOutputStr); 
                }
            }

            CEventManager.Instance.FireEvent<int, System.Collections.Generic.List<int>, System.Collections.Generic.List<int>>(EEventType.Event_UpdateSingleCardCount, this.CarScore, vMsg.cardsId, vMsg.cardsAmount);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainCardCount);

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnCardBtn);
        }

        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateCardRankRedPoint, false);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardJiBanRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChapterTabRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }

    /// <summary>
    /// Overwrites the CardScore money with the synced value, fires the score event, and only when
    /// the value rose and bIsNoTip is false shows a money tip with the gain; the chat line also
    /// needs a main player object.
    /// </summary>
    public void UpdateCardScore(int nSyncCardScore, bool bIsNoTip = true)
    {
        Games.LogicObj.Obj_MainPlayer pMainPlayer = ObjManager.Instance.MainPlayer;
        PlayerData.MONEY pMoney = GameManager.gameManager.PlayerDataPool.Money;

        // Read before SetMoney so the gain can be computed; e.g. 40 before and 55 synced gives a
        // tip of 15.
        int nBeforeChangeCardScore = pMoney.GetMoney_CardScore();
        pMoney.SetMoney(Garrevex.MONEYTYPE.MONEYTYPE_CardScore, nSyncCardScore);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateCardScore, pMoney.GetMoney_CardScore());

        if (pMoney.GetMoney_CardScore() - nBeforeChangeCardScore > 0 && !bIsNoTip)
        {
            MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(Garrevex.MONEYTYPE.MONEYTYPE_CardScore), Utils.GetMoneyIcon(Garrevex.MONEYTYPE.MONEYTYPE_CardScore), 7, pMoney.GetMoney_CardScore() - nBeforeChangeCardScore);

            if (pMainPlayer != null)
            {
                GameManager.gameManager.ChatManager.AddPersonMessage(Garrevex.ESystemMessageType.System_Money, Garrevex.MONEYTYPE.MONEYTYPE_CardScore,
                    pMoney.GetMoney_CardScore() - nBeforeChangeCardScore);
            }
        }
    }

    /// <summary>
    /// Counts the chapter's Tab_ChapterCardBase entries whose card is lit according to IsLightened;
    /// a chapter missing from CCBChapterIdDict gives 0.
    /// </summary>
    public int GetLightenedStarPictureListCountByChapterId(int chapterId)
    {
        int nCount = 0;
        System.Collections.Generic.List<Garrevex.Tab_ChapterCardBase> slCCB;
        if (DataOpt.CCBChapterIdDict.TryGetValue(chapterId, out slCCB))
        {
            for (int i = 0; i < slCCB.Count; ++i)
            {
                if (IsLightened(slCCB[i].ID))
                {
                    nCount++;
                }
            }
        }
        return nCount;
    }

    /// <summary>
    /// Returns the number of card rows listed for the chapter, or 0 when the chapter is not in
    /// CCBChapterIdDict.
    /// </summary>
    public int GetChapterCardCountByChapterId(int chapterId)
    {
        int nCount = 0;
        
        System.Collections.Generic.List<Garrevex.Tab_ChapterCardBase> slCCB;
        if (DataOpt.CCBChapterIdDict.TryGetValue(chapterId, out slCCB))
        {
            nCount = slCCB.Count;
        }
        
        return nCount;
    }

    /// <summary>
    /// Builds one ListStarPictureInfo per Tab_StarmapBase row whose SectionID equals chapterId,
    /// then reorders them: those that can be lit first, then lit ones, then the rest, each group
    /// keeping table order.
    /// </summary>
    public System.Collections.Generic.List<ListStarPictureInfo> GetStarPictureListByChapterId(int chapterId)
    {
        System.Collections.Generic.List<ListStarPictureInfo> slStarPictureList = new System.Collections.Generic.List<ListStarPictureInfo>();
        
        Garrevex.Tab_StarmapSection pStarmapSection = Garrevex.DataInstance<Garrevex.Tab_StarmapSection>.Instance.GetDataById(chapterId);

        System.Collections.Generic.List<Garrevex.Tab_StarmapBase> pSBList = Garrevex.DataInstance<Garrevex.Tab_StarmapBase>.Instance.ListData;
        ListStarPictureInfo pSPInfo = new ListStarPictureInfo(); 
        for (int i = 0; i < pSBList.Count; ++i)
        {
            Garrevex.Tab_StarmapBase pSB = pSBList[i];
            if (pSB.SectionID != chapterId)
            {
                continue;
            }
            pSPInfo = new ListStarPictureInfo();
            pSPInfo.m_chapterId = chapterId;
            pSPInfo.m_starPictureId = pSB.ID;
            pSPInfo.m_name = pSB.Name;
            pSPInfo.m_starPictureBase = pSB;
            slStarPictureList.Add(pSPInfo);            
        }


        System.Collections.Generic.List<ListStarPictureInfo> slShowList = new System.Collections.Generic.List<ListStarPictureInfo>();

        //可点亮的，
        for(int i = 0; i < slStarPictureList.Count; ++i)
        {
            // Moving an entry out shifts the later ones down, so i is stepped back to look at the
            // new entry at the same index.
            if(slStarPictureList[i].IsCanLighten())
            {
                slShowList.Add(slStarPictureList[i]);
                slStarPictureList.RemoveAt(i);
                --i;
            }
        }

        //已点亮的 第二
        for (int i = 0; i < slStarPictureList.Count; ++i)
        {
            // The second pass only sees entries left by the first, so an entry can land in one
            // group only.
            if(IsLightened(slStarPictureList[i].m_starPictureId))
            {
                slShowList.Add(slStarPictureList[i]);
                slStarPictureList.RemoveAt(i);
                --i;
            }
        }

        // The --i, ++i pair leaves i at 0, so each pass moves the current first entry and the loop
        // ends when the list is empty.
        for (int i = 0; i < slStarPictureList.Count; --i, ++i)
        {
            slShowList.Add(slStarPictureList[i]);
            slStarPictureList.RemoveAt(i);
        }
        
        return slShowList;
    }

    /// <summary>
    /// Property names are client dictionary strings keyed by the property id.
    /// </summary>
    public static string GetPropertyNameById(int propertyId)
    {
        return StrDictionary.GetClientDictionaryString(propertyId);
    }

    /// <summary>
    /// Scans ids 0 to 1000 inclusive with one dictionary lookup each and returns the first whose
    /// string equals sName, or -1 if none does.
    /// </summary>
    public static int GetPropertyIdByName(string sName)
    {
        for (int i = 0; i <= 1000; ++i)
        {
            if (GetPropertyNameById(i) == sName)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Sums each attribute type's value from the card's level row, then converts each sum to combat
    /// with Tab_AttrPowerBase.Ratio; unlit cards give 0.
    /// </summary>
    public int GetCardCombatByID(int cardId)
    {
        int nCombat = 0;

        System.Collections.Generic.List<int> slAttrType = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<long> slAttrValue = new System.Collections.Generic.List<long>();

        //属性ll
        int nCardLevel = GetCardLevel(cardId);
        if (nCardLevel > 0)
        {
            int nLevelId = GetCardLevelId(cardId);
            // A missing level row is logged and makes the whole result 0.
            Garrevex.Tab_ChapterCardLevelUp pTabCardLevelUp = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(nLevelId);
            if (pTabCardLevelUp == null)
            {
                LogModule.ErrorLog("ChapterCardLevelUp表漏配，id: " + nLevelId);
                return nCombat;
            }

            int nSlAttType = 0;
            int nValue = 0;
            int nAddValue = 0;
            for (int i = 0; i < pTabCardLevelUp.AttrTypeList.Count; ++i)
            {
                nSlAttType = pTabCardLevelUp.AttrTypeList[i];
                // Value grows linearly from Qualitymin: base 100, step 10, level 5 and Qualitymin
                // 3 give 100 + 10*2 = 120.
                nAddValue = (int)(pTabCardLevelUp.AttrValueIncList[i] * (nCardLevel - pTabCardLevelUp.Qualitymin));
                nValue = (int)(pTabCardLevelUp.AttrValueList[i] + nAddValue);

                // Repeated attribute types in a row are added into one entry, so slAttrType and
                // slAttrValue stay parallel with unique types.
                if (slAttrType.Contains(nSlAttType))
                {
                    for (int j = 0; j < slAttrType.Count; ++j)
                    {
                        if (slAttrType[j] == nSlAttType)
                        {
                            slAttrValue[j] += nValue;
                            break;
                        }
                    }
                }
                else
                {
                    slAttrType.Add(nSlAttType);
                    slAttrValue.Add(nValue);
                }
            }
        }

        for(int i = 0; i < slAttrType.Count; ++i)
        {
            Garrevex.Tab_AttrPowerBase pTAPB = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(slAttrType[i]);
            if(pTAPB != null)
            {
                // Each type's product is truncated to int before it is added; types with no
                // Tab_AttrPowerBase row add nothing.
                nCombat += (int)(slAttrValue[i] * pTAPB.Ratio);
            }
        }

        return nCombat;
    }

    /// <summary>
    /// Only result 0 changes anything: the star picture's state becomes 1, the listed card counts
    /// are written, and events report the new lit count for its section.
    /// </summary>
    public void Lighten(Garrevex.GC_StarPicture_Lighten_Ret vMsg)
    {
        if (vMsg.result == 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21014, 1.0f);
            // The id is checked against 1..128 before indexing, so an out-of-range id skips the
            // state write but not the rest.
            if (vMsg.starPictureId > 0 && vMsg.starPictureId <= Max_JiBan_Count)
            {
                m_spState[vMsg.starPictureId - 1] = 1;
            }

            if (vMsg.cardsId != null && vMsg.cardsAmount != null)
            {
                for (int i = 0; i < vMsg.cardsId.Count; i++)
                {
                    SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
                }
            }

            CEventManager.Instance.FireEvent<int, System.Collections.Generic.List<int>, byte[]>(EEventType.Event_UpdateSingleLightenState, vMsg.starPictureId, vMsg.cardsId, vMsg.cardsAmount);

            Garrevex.Tab_StarmapBase pStarmapBase = Garrevex.DataInstance<Garrevex.Tab_StarmapBase>.Instance.GetDataById(vMsg.starPictureId);
            if (pStarmapBase != null)
            {
                // For battle star pictures a tip shows and ShouldOpenPanel plus
                // OpenPanelForStarPictureId are set for whoever opens the panel later.
                if(pStarmapBase.IsBattle)
                {
                    MessageTipManager.ShowTips(11528, pStarmapBase.Name); 
                    ShouldOpenPanel = true;
                    OpenPanelForStarPictureId = vMsg.starPictureId;
                }

                Garrevex.Tab_StarmapSection pStarmapSection = Garrevex.DataInstance<Garrevex.Tab_StarmapSection>.Instance.GetDataById(pStarmapBase.SectionID);
                // Counted after the state and counts above are written, so the new total is
                // already included.
                int lightenedCount = GetLightenedStarPictureListCountByChapterId(pStarmapBase.SectionID);
                if (pStarmapSection != null)
                {
                    CEventManager.Instance.FireEvent<int, int, int>(EEventType.Event_UpdateChapterStarPictureLightenedCount, pStarmapBase.SectionID, lightenedCount, pStarmapSection.MaxStarmap);
                }
            }

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnCardBtn, GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
    }

    /// <summary>
    /// On result 0 sets the state to 2, writes card counts, then stores star power and gear ids
    /// before firing the events that pass the message on.
    /// </summary>
    public void Redraw(Garrevex.GC_StarPicture_Redraw_Ret vMsg)
    {
        if (vMsg.result == 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21015, 1.0f);
            if (vMsg.starPictureId > 0 && vMsg.starPictureId <= Max_JiBan_Count)
            {
                m_spState[vMsg.starPictureId - 1] = 2;
            }

            for (int i = 0; i <  vMsg.cardsId.Count; i++)
            {
                SetCardCount( vMsg.cardsId[i], vMsg.cardsAmount[i]);
            }

            // Must run before the events below so listeners reading the gear ids and star power
            // see the new values.
            UpdateStarPicture(vMsg);

            CEventManager.Instance.FireEvent<Garrevex.GC_StarPicture_Redraw_Ret>(EEventType.Event_UpdateStarPictureExtraProperty, vMsg);
            CEventManager.Instance.FireEvent<Garrevex.GC_StarPicture_Redraw_Ret>(EEventType.Event_UpdateStarPictureItemRedraw, vMsg);
            CEventManager.Instance.FireEvent<Garrevex.GC_StarPicture_Redraw_Ret>(EEventType.Event_UpdateStarPictureDlgRedraw, vMsg);

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnCardBtn, GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
    }

    /// <summary>
    /// Writes star power and the first gear id; the second gear id is written only for star
    /// pictures whose table row has IsDoubleAttr.
    /// </summary>
    private void UpdateStarPicture(Garrevex.GC_StarPicture_Redraw_Ret vMsg)
    {
        Garrevex.Tab_StarmapBase pStarmap = Garrevex.DataInstance<Garrevex.Tab_StarmapBase>.Instance.GetDataById(vMsg.starPictureId);
        if(vMsg.starPictureId > 0 && vMsg.starPictureId <= Max_JiBan_Count)
        {
            int idx = vMsg.starPictureId - 1;
            m_spStarPower[idx] = (byte)vMsg.starPower;
            m_spExtraPropGearId1[idx] = vMsg.extraPropertyGearIdArr[0];
            if (pStarmap.IsDoubleAttr)
            {
                m_spExtraPropGearId2[idx] = vMsg.extraPropertyGearIdArr[1];
            }
        }
    }

    public void Challenge(Garrevex.GC_StarPicture_Challenge_Ret vMsg)
    {
         // The challenge count is stored in m_spChallengeCount for the star map.
         if (vMsg.starPictureId > 0 && vMsg.starPictureId <= Max_JiBan_Count)
         {
             // The server's count is cast to byte, so only its low 8 bits are kept.
             m_spChallengeCount[vMsg.starPictureId - 1] = (byte)vMsg.challengeCount;
         }
         // Card counts are written before the panel events so the panel reads the new amounts.
         for (int i = 0; i < vMsg.cardsId.Count; i++)
         {
             SetCardCount(vMsg.cardsId[i], vMsg.cardsAmount[i]);
         }

         CEventManager.Instance.FireEvent<System.Collections.Generic.List<int>, byte[]>(EEventType.Event_UpdateCardInfoInStarPicturePanel, vMsg.cardsId, vMsg.cardsAmount);
         CEventManager.Instance.FireEvent<Garrevex.GC_StarPicture_Challenge_Ret>(EEventType.Event_UpdateStarPictureChallengeInfo, vMsg);

         CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnCardBtn);
         GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }

    //根据卡牌ID查当前卡牌是否点亮
    public bool IsLightened(int cardId)
    {
       // Lit means a positive id whose reduced value is at most 256 and whose stored level is
       // above 0.
       if(cardId > 0 && cardId % CardItemMod <= Max_Card_Count && GetCardLevel(cardId) > 0)
       {
            return true;
       }
       return false;
    }

    //某个卡牌点亮并且有卡牌片段可以升级返回true，需要小红点标示提示玩家
    public bool CheckCardRedPointById(int cardId)
    {
        // A lit card needs the red point when it is not at max level and its fragment count
        // reaches LevelUpNeedCount; an unlit card needs it when the count reaches ActiveNeedCount.
        if(cardId > 0 && cardId % CardItemMod <= Max_Card_Count)
        {
            int nCount = GetCardCount(cardId);
            if(GetCardLevel(cardId) > 0)
            {
                if(IsCardMaxLevel(cardId))
                {
                    return false;
                }

                int nLevelId = GetCardLevelId(cardId);
                Garrevex.Tab_ChapterCardLevelUp pTabCardLevelUp = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(nLevelId);
                if(pTabCardLevelUp == null)
                {
                    return false;
                }
                if(nCount >= pTabCardLevelUp.LevelUpNeedCount)
                {
                    return true;
                }
            }
            else
            {
                Garrevex.Tab_ChapterCardBase pTabCCBase = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(cardId);
                if (pTabCCBase != null && nCount >= pTabCCBase.ActiveNeedCount)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Max level means the level has reached the row's Qualitymax and the next row id either has no
    /// row or belongs to another card.
    /// </summary>
    public bool IsCardMaxLevel(int cardId)
    {
        int nCardLevel = GetCardLevel(cardId);
        if(nCardLevel <= 0)
        {
            return false;
        }

        int nLevelId = GetCardLevelId(cardId);
        Garrevex.Tab_ChapterCardLevelUp pTabCardLevelUp = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(nLevelId);
        if (pTabCardLevelUp == null)
        {
            return false;
        }

        // Below Qualitymax the next id stays the current id, so the lookup finds the same row with
        // the same CardID and the method returns false.
        int nNextLevelId = nLevelId;
        if (nCardLevel >= pTabCardLevelUp.Qualitymax)
        {
            nNextLevelId += 1;
        }

        Garrevex.Tab_ChapterCardLevelUp pTabNextCC = Garrevex.DataInstance<Garrevex.Tab_ChapterCardLevelUp>.Instance.GetDataById(nNextLevelId);
        if(pTabNextCC == null ||pTabNextCC.CardID != pTabCardLevelUp.CardID)
        {
            return true;
        }

        return false;
    }

    //是否可以激活某个卡牌
    public bool CanCardActive(int cardId)
    {
        // A card that is already lit cannot be activated; otherwise it needs a table row and at
        // least ActiveNeedCount fragments.
        if(GetCardLevel(cardId) > 0)
        {
            return false;
        }
        if(cardId > 0 && cardId % CardItemMod <= Max_Card_Count)
        {
            Garrevex.Tab_ChapterCardBase pTabCCBase = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(cardId);
            if(pTabCCBase == null)
            {
                return false;
            }
            if(GetCardCount(cardId) >= pTabCCBase.ActiveNeedCount)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when the stored state equals LIGHTENED_AND_DRAWED, which Redraw sets.
    /// </summary>
    public bool IsRedrawed(int starPictureId)
    {
        return GetStarPictureState(starPictureId) == Garrevex.eStarPictureState.LIGHTENED_AND_DRAWED;
    }

    /// <summary>
    /// Casts the stored byte straight to the enum, so the byte values follow the enum's values.
    /// </summary>
    public Garrevex.eStarPictureState GetStarPictureState(int starPictureId)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return Garrevex.eStarPictureState.NOT_LIGHTENED;
        }

        return (Garrevex.eStarPictureState)m_spState[starPictureId - 1];
    }

    /// <summary>
    /// Reads the same m_spState array that holds star picture states.
    /// </summary>
    public int GetJiBanLevel(int jiBanId)
    {
        if (jiBanId < 0 || jiBanId > Max_JiBan_Count)
        {
            return 0;
        }

        return m_spState[jiBanId - 1];
    }

    /// <summary>
    /// Returns the table's InitQuality for the JiBan, or 0 for an id out of range or without a row;
    /// the level read does not change the result.
    /// </summary>
    public int GetJiBanQuality(int jiBanId)
    {
        if (jiBanId < 0 || jiBanId > Max_JiBan_Count)
        {
            return 0;
        }

        Garrevex.Tab_JiBanBase pJiBanBase = Garrevex.DataInstance<Garrevex.Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if(pJiBanBase == null)
        {
            return 0;
        }

        int nLevel = GetJiBanLevel(jiBanId);

        return pJiBanBase.InitQuality;
    }

    /// <summary>
    /// Writes into m_spState, so it also changes what GetStarPictureState returns for the same id;
    /// the level is cast to byte.
    /// </summary>
    public void SetJiBanLevel(int jiBanId, int level)
    {
        if (jiBanId < 0 || jiBanId > Max_JiBan_Count)
        {
            return;
        }

        m_spState[jiBanId - 1] = (byte)level;
    }

    /// <summary>
    /// Returns -1 for ids out of range, so callers can tell that from a stored power of 0.
    /// </summary>
    public int GetStarPower(int starPictureId)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }

        return m_spStarPower[starPictureId - 1];
    }

    public int GetChallengeCount(int starPictureId)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }

        return m_spChallengeCount[starPictureId - 1];
    }

    private int GetExtraPropGearId1(int starPictureId)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }

        return m_spExtraPropGearId1[starPictureId - 1];
    }

    private int GetExtraPropGearId2(int starPictureId)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }

        return m_spExtraPropGearId2[starPictureId - 1];
    }

    /// <summary>
    /// Index 0 reads the first gear id; any other index reads the second.
    /// </summary>
    public int GetExtraPropGearId(int starPictureId, int index)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }

        if (0 == index)
        {
             return m_spExtraPropGearId1[starPictureId - 1];
        }
        else
        {
            return m_spExtraPropGearId2[starPictureId - 1];
        }
    }

    /// <summary>
    /// Chooses bounds and random group from star power: above PowerMax the power values and
    /// PowerRandomID are used, else the normal minimum and NormalRandomID, then the stored gear id
    /// picks the bucket value.
    /// </summary>
    public int GetExtraProperty(int starPictureId, int properIdx)
    {
        if (starPictureId < 0 || starPictureId > Max_JiBan_Count)
        {
            return -1;
        }
        Garrevex.Tab_StarmapBase sb = Garrevex.DataInstance<Garrevex.Tab_StarmapBase>.Instance.GetDataById(starPictureId);
        Garrevex.Tab_StarmapRandom sr = null;
        int idx = starPictureId - 1;
        int groupId = 0;
        int minValue = 0;
        bool isPowerUp = false;
        if (m_spStarPower[idx] > sb.PowerMax)  //收到洗练后会有洗练最大值属性的加成
        {
            isPowerUp = true;
            minValue = sb.Attribute1PowerValue;
            groupId = sb.PowerRandomID;
        }
        else
        {
            minValue = sb.Attribute1MinValue;
            groupId = sb.NormalRandomID;
        }
        sr = Garrevex.DataInstance<Garrevex.Tab_StarmapRandom>.Instance.GetDataById(groupId);
        if (0 == properIdx)
        {
             return GetRandomGroupProperty(minValue, sb.Attribute1MaxValue, sr, GetExtraPropGearId1(starPictureId));
        }
        else
        {
            // Star pictures with a single attribute return 0 for any index other than 0.
            if (sb.IsDoubleAttr)
            {
                if (isPowerUp)
                {
                    minValue = sb.Attribute2PowerValue;
                }
                else
                {
                    minValue = sb.Attribute2MinValue;
                }
                return GetRandomGroupProperty(minValue, sb.Attribute2MaxValue, sr, GetExtraPropGearId2(starPictureId));
            }
            return 0;
        }
    }

    /// <summary>
    /// Splits min..max into GroupsNum steps and returns the value for bucket groupId; with min 10,
    /// max 20 and 3 groups the step is 3, the buckets are 13, 16 and 19, and groupId 1 gives 16.
    /// </summary>
    private int GetRandomGroupProperty(int min, int max, Garrevex.Tab_StarmapRandom sr, int groupId)
    {
        int[] arrRes = new int[sr.GroupsNum];
        float fGropProperty = CalcOneGroupProperty(min, max, sr.GroupsNum);
        int result = 0;
        for (int i = 0; i < sr.GroupsNum; i++)
        {
            result = UnityEngine.Mathf.FloorToInt(min + (i + 1) * fGropProperty);
            // Each bucket value is capped at max, so the last bucket never goes over the upper
            // bound.
            if (result > max)
            {
                result = max;
            }
            arrRes[i] = result;
            if (arrRes[i] > max)
            {
                arrRes[i] = max;
            }
        }
        // A gear id past the last bucket gives 0 instead of reading out of range.
        if (groupId >= arrRes.Length)
        {
            return 0;
        }
        return arrRes[groupId];
    }

    /// <summary>
    /// Every element is followed by a comma, so {1, 2} becomes "[1,2,]".
    /// </summary>
    private string ArrayToString(int[] arr) 
    {
        System.Text.StringBuilder stb= new System.Text.StringBuilder();
        stb.Append("[");
        for (int i = 0; i < arr.Length; i++)
        {
            stb.Append(arr[i]).Append(",");
        }
        stb.Append("]");
        return stb.ToString();
    }

    /// <summary>
    /// The division is done on ints before the result becomes float, so 11 / 3 gives 3.0, not 3.67.
    /// </summary>
    private float CalcOneGroupProperty(int min, int max, int groupNum)
    {
        return  (max - min + 1) / groupNum;
    }

    /// <summary>
    /// Checks the first RequireNum entries of RequireIDList and is true only when the player holds
    /// at least one of each; RequireNum 0 gives true.
    /// </summary>
    public bool IsCardEnoughForStarPicture(Garrevex.Tab_StarmapBase sb)
    {
        if (sb == null)
        {
            return false;
        }
        int nCount = 0;
        int nRealCount = 0;
        int card_Id;

        for (int i = 0; i < sb.RequireNum; ++i)
        {
            card_Id = sb.RequireIDList[i];
            ++nCount;

            if (GetCardCount(card_Id) > 0)
            {
                ++nRealCount;
            }
        }

        return nRealCount >= nCount;
    }

    /// <summary>
    /// True when the player lacks nCardId but holds every other required card, skipping -1 entries,
    /// so this card is the only one still missing.
    /// </summary>
    public bool IsCardNowNeedForLightenStarPicture(Garrevex.Tab_StarmapBase vStarmapBase, int nCardId)
    {
        if (GetCardCount(nCardId) > 0)
        {
            return false;
        }

        for (int i = 0; i < vStarmapBase.RequireNum; ++i)
        {
            if (vStarmapBase.RequireIDList[i] != -1 && vStarmapBase.RequireIDList[i] != nCardId && GetCardCount(vStarmapBase.RequireIDList[i]) <= 0)
            {
                return false;
            }
        }

        return true;
    }

    //某个章节是否含有可点亮星图
    public bool IsChapterHasCanLightenStarPictures(Garrevex.Tab_StarmapSection ss)
    {
        // A chapter qualifies when the player's level reaches UnlockLevel and any of its cards
        // passes CheckCardRedPointById.
        if (ss == null)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr.Level < ss.UnlockLevel)
        {
            return false;
        }

        System.Collections.Generic.List<Garrevex.Tab_ChapterCardBase> slCCBCard;
        if (DataOpt.CCBChapterIdDict.TryGetValue(ss.ID, out slCCBCard))
        {
            for (int i = 0; i < slCCBCard.Count; ++i)
            {
                if (CheckCardRedPointById(slCCBCard[i].ID))
                {
                    return true;
                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// True when any JiBan's next level row exists for the same JiBan and all its positive card ids
    /// are at a card level of at least that row's Quality plus one.
    /// </summary>
    public bool IsJiBanCanLevelUp()
    {
        System.Collections.Generic.List<Garrevex.Tab_JiBanBase> jibanList = Garrevex.DataInstance<Garrevex.Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < jibanList.Count; i++)
        {
            int jibanLevel = GetJiBanLevel(jibanList[i].ID);
            // The current row id is ID*100 plus level, minus one once the level is above 0: JiBan
            // 5 gives 500 at level 0 and 502 at level 3.
            int nextLevelId = jibanList[i].ID * 100 + jibanLevel;   //对应表ID规则
            if (jibanLevel > 0)
            {
                nextLevelId -= 1;
            }

            Garrevex.Tab_JiBanAttrLevelUp pTabCurrent = Garrevex.DataInstance<Garrevex.Tab_JiBanAttrLevelUp>.Instance.GetDataById(nextLevelId);
            if(pTabCurrent != null)
            {
                Garrevex.Tab_JiBanAttrLevelUp pTabNext = Garrevex.DataInstance<Garrevex.Tab_JiBanAttrLevelUp>.Instance.GetDataById(nextLevelId + 1);
                //同种羁绊
                if (pTabNext != null && pTabNext.JiBanID == pTabCurrent.JiBanID)
                {
                    // For a JiBan not yet started the requirement drops to 0, so each card only
                    // has to be lit (level 1 or more).
                    int requireQulity = pTabNext.Quality;
                    //第一次开启羁绊时 只需要满足一张卡
                    if (jibanLevel == 0)
                    {
                        requireQulity = 0; //表中 min = 1
                    }
                    for (int qualityIndex = 0; qualityIndex < jibanList[i].CardIDList.Count; qualityIndex++)
                    {
                        // A non-positive card id ends the check as a success, so only the cards
                        // before it were compared.
                        if (jibanList[i].CardIDList[qualityIndex] > 0)
                        {
                            if (GetCardLevel(jibanList[i].CardIDList[qualityIndex]) - 1 >= requireQulity)
                            {
                            }
                            else
                            {
                                // The first card below the requirement stops this JiBan's check;
                                // the outer loop goes on to the next JiBan.
                                break;
                            }
                        }
                        else
                        {
                            return true;
                        }


                        // Reaching the last entry without a break means every card met the
                        // requirement.
                        if (qualityIndex == jibanList[i].CardIDList.Count - 1)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Scans every section the player's level has unlocked and is true on the first one with a card
    /// that can be activated or levelled.
    /// </summary>
    public bool CheckCardLevelRed()
    {
        System.Collections.Generic.List<Garrevex.Tab_StarmapSection> vList = Garrevex.DataInstance<Garrevex.Tab_StarmapSection>.Instance.ListData;
        if (vList == null)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr == null)
        {
            return false;
        }

        int nCurLevel = GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr.Level;
        for (int i = 0; i < vList.Count; i++)
        {
            if (nCurLevel >= vList[i].UnlockLevel && IsChapterHasCanLightenStarPictures(vList[i]) == true)
            {
                return true;
            }
        }

        return false;
    }

    //获得满足条件 让卡牌Button显示小红点   
    public bool CheckCardBtnHint()
    {
        // The JiBan check runs first, and the chapter scan runs only if it finds nothing.
        return IsJiBanCanLevelUp() || CheckCardLevelRed();
    }

    /// <summary>
    /// Clears and refills the same list object, so references held elsewhere see the new contents.
    /// </summary>
    public void SetAlreadyGetRewardData(System.Collections.Generic.List<int> dataList)
    {
        m_AlreadyGetRewardList.Clear();
        m_AlreadyGetRewardList.AddRange(dataList);
    }

    public void SetCardFlopRewardIdList(System.Collections.Generic.List<int> dataList)
    {
        m_CardFlopRewardIdList.Clear();
        m_CardFlopRewardIdList.AddRange(dataList);
    }

    public void SetCardFlopRewardCountList(System.Collections.Generic.List<int> dataList)
    {
        m_CardFlopRewardCountList.Clear();
        m_CardFlopRewardCountList.AddRange(dataList);
    }

    /// <summary>
    /// Returns the same frame name for every quality value.
    /// </summary>
    public static string GetQualityFrameName(int quality)
    {
        return "jb_di_1";
    }

    /// <summary>
    /// Adds only the opening color tag in front of str, with no closing "[-]".
    /// </summary>
    public string GetCardNameAndQualityColor(int quality, string str)
    {
        string sColor = Utils.GetItemNameColor(quality);
        return "[" + sColor + "]" + str;
    }

    /// <summary>
    /// Orange, red and gold get their own sprites; every other value, including white to purple,
    /// gets the default.
    /// </summary>
    public string GetCardQualitySprite(int quality)
    {
        string icon = "jb_di_1_xuanzhong_zi";

        switch (quality)
        {
            case (int)eCardQuanlity.ORANGE:
                icon = "jb_di_1_xuanzhong_cheng";
                break;
            case (int)eCardQuanlity.RED:
                icon = "jb_di_1_xuanzhong_hong";
                break;
            case (int)eCardQuanlity.GOLD:
                icon = "jb_di_1_xuanzhong_jin";
                break;
        }

        return icon;
    }
}
