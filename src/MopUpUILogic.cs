/*
 * Fills a result panel when a mop-up message arrives and lets the player request another mop-up.
 * OnEnable registers InitAfterMopUpUI for Event_InitAfterMopUpUI. Each message binds the inspector
 * fields, reads the scene, activity and mop-up tables, decides from mission data whether the cost
 * item suffices (m_bCanMopUp) and whether rounds remain (m_bCanJoin), then lists the rewards in
 * the grid. GoOnBtnClick uses these flags with the stored scene row, level limit and boss count to
 * send a CG_MopUpCopyScene_Ask, show a tip or open the buy-count UI. For scene 958 with bosses it
 * first asks through a confirm box, and ReMopUpByGuDi checks currency before sending.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using System;
using Games.Item;

public class MopUpUILogic : ComponentBase
{
    private UIScrollView m_MopUpScrollView;
    private UIGrid m_MopUpGrid;
    private GameObject m_MopUpItemObj;

    private GameObject m_HaveCountPanel;
    private GameObject m_NoHaveCountPanel;
    private UILabel m_Exp;
    private UILabel m_Money;
    private UILabel m_CurLabel;
    private UILabel m_CostLabel;
    private UIItemCtrl m_CostItem;

    private GameObject itemRoot01 = null;
    //是否能扫荡
    private bool m_bCanMopUp = false;
    //是否能继续扫荡
    private bool m_bCanJoin = false;
    //关卡数据
    private Tab_CopySceneLimit m_CopySceneData;
    //等级限制
    private int m_nLevelLimit;

    private int m_BossNum;

    private const int BossConst = 40;
    private const int ScoreCost = 400;
    private const int MaxCostNum = 9999;

    private GameObject m_effectRoot;
    private GameObject m_effectPrefab;
    private int m_BitNum;
    private string m_ExpSpriteName = null;

    public override void Awake()
    {
        // m_BitNum is computed once and passed to every UIItemCtrl.ChangeItem call for the reward
        // entries.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.Mopup);
        OnEnable();
    }

    public override void OnEnable()
    {
        // A mop-up message reaches InitAfterMopUpUI only while this registration is in place;
        // OnDisable removes it.
        CEventManager.Instance.RegisterEvent<GC_MopUpCopyScene_Ret>(EEventType.Event_InitAfterMopUpUI, InitAfterMopUpUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_MopUpCopyScene_Ret>(EEventType.Event_InitAfterMopUpUI, InitAfterMopUpUI);
        // The effect stays hidden until InitInspector turns it on again for the next message.
        m_effectRoot.SetActive(false);
    }

     /// <summary>
     /// Binds fields by fixed indexes 0–11 of the AttributeList object list and buttons 0–2, so the
     /// prefab order must match. It runs on each message from InitAfterMopUpUI. itemRoot01 is
     /// created only on the first call, guarded by its null check.
     /// </summary>
     private void InitInspector()
    {
        AttributeList attrlist = transform.GetComponent<AttributeList>();
        List<GameObject> gameobjlist = attrlist.m_lstGameObj;
        m_MopUpScrollView = gameobjlist[0].GetComponent<UIScrollView>();
        m_MopUpGrid = gameobjlist[1].GetComponent<UIGrid>();
        m_MopUpItemObj = gameobjlist[2];
        m_Exp = gameobjlist[3].GetComponent<UILabel>();
        m_Money = gameobjlist[4].GetComponent<UILabel>();
        m_CurLabel = gameobjlist[5].GetComponent<UILabel>();
        m_CostLabel = gameobjlist[6].GetComponent<UILabel>();
        m_CostItem = CheckAndAddComp<UIItemCtrl>(gameobjlist[7]);
        m_HaveCountPanel = gameobjlist[8];
        m_NoHaveCountPanel = gameobjlist[9];
        m_effectRoot = gameobjlist[10];
        m_effectPrefab = gameobjlist[11];

        EventDelegate.Add(attrlist.m_lstUIButton[0].onClick, ClickCloseBtn);
        EventDelegate.Add(attrlist.m_lstUIButton[1].onClick, GoOnBtnClick);
        EventDelegate.Add(attrlist.m_lstUIButton[2].onClick, ClickGoOnBtn);
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // The root is turned off while the prefab copy is added and back on afterwards, so the
        // effect shows again after OnDisable hid it.
        m_effectRoot.SetActive(false);
        NGUITools.AddChild(m_effectRoot, m_effectPrefab);
        m_effectRoot.SetActive(true);
    }

    //扫荡成功
    private void InitAfterMopUpUI(GC_MopUpCopyScene_Ret vMsg)
    {
        InitInspector();
         
        // m_CopySceneData and m_nLevelLimit are kept for GoOnBtnClick. When the scene row is
        // missing, nothing below runs and m_CopySceneData is null, so GoOnBtnClick then only plays
        // its sound.
        Tab_CopySceneLimit copySceneLmiitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId);
        m_CopySceneData = copySceneLmiitData;
        m_nLevelLimit = vMsg.LevelLimit;

        if (copySceneLmiitData != null)
        {
            //扫荡消耗
            Tab_ActivityBase inActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(copySceneLmiitData.ActivityID);
           
            if (inActivityData != null)
            {
                Tab_MopUpBase inMopUpData = DataInstance<Tab_MopUpBase>.Instance.GetDataById(inActivityData.MopUpID);
               
                //消耗物品信息
                CItem item = new CItem();
                item.ItemId = inMopUpData.ItemID;
                m_CostItem.ChangeItem(item);
                m_CostItem.m_ShowGetPath = false;
                
                //活动的挑战次数
                int nDayCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)inActivityData.MopUpMDID);
                // The mission value is split in two. value / 100 goes to CheckRefreshTime and is
                // compared with its result, and value % 100 is a used count. For 4502, 45 is
                // compared: when it matches, CountMaxList[2] is the cost; when it differs, the
                // count is treated as zero and CountMaxList[0] is used.
                int nWantTime = TimeCheckHelp.CheckRefreshTime(nDayCount / 100, ERefreshType.DailyAtFive);

                int costValue = 0;
                if (nDayCount / 100 != nWantTime)
                {
                    costValue = inMopUpData.CountMaxList[0];
                    m_CostLabel.text = costValue.ToString();
                }
                else
                {
                    costValue = inMopUpData.CountMaxList[nDayCount % 100];
                    m_CostLabel.text = costValue.ToString();
                }

                //获得玩家拥有的消耗量
                int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(inMopUpData.ItemID);
                // m_bCanMopUp is true only when the backpack holds at least costValue of the cost
                // item. The held count is shown either way.
                if (nHaveCount < costValue)
                {
                    m_bCanMopUp = false;
                    m_CurLabel.color = Utils.GetColorByString("FFFFFF");
                }
                else
                {
                    m_bCanMopUp = true;
                }
                m_CurLabel.text = nHaveCount.ToString();
            }

            int dayCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
            int inBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

            // dayCount (attended) and inBuyCount (bought) use the same split. If the attend record
            // does not match the refresh time, the rounds count as unused, so joining is allowed
            // and the have-count panel shows.
            int nWantedTime = TimeCheckHelp.CheckRefreshTime(dayCount / 100, ERefreshType.DailyAtFive);
            if (dayCount / 100 != nWantedTime)
            {
                m_bCanJoin = true;
                m_HaveCountPanel.SetActive(true);
                m_NoHaveCountPanel.SetActive(false);
            }
            else
            {
                // Remaining rounds are Rounds minus used, plus the bought count only when the buy
                // record matches the refresh time. With Rounds 3, bought 2 and used 4 that gives
                // 1, so m_bCanJoin is true. Any nonzero result allows joining.
                if (inBuyCount / 100 != nWantedTime)
                {
                    if (inActivityData.Rounds - dayCount % 100 != 0)
                    {
                        m_bCanJoin = true;
                    }
                    else
                    {
                        m_bCanJoin = false;
                    }
                }
                else
                {
                    if (inActivityData.Rounds + inBuyCount % 100 - dayCount % 100 != 0)
                    {
                        m_bCanJoin = true;
                    }
                    else
                    {
                        m_bCanJoin = false;
                    }
                }
                // The panels use a separate count that ignores bought rounds: Rounds plus the VIP
                // list entry at the player's VIP level, minus used. Without a VIP row it is Rounds
                // minus used. Rounds 3, VIP entry 2 and used 5 give 0, so the no-count panel
                // shows.
                Tab_VIPLimit inVipLmit = DataInstance<Tab_VIPLimit>.Instance.GetDataById(copySceneLmiitData.VIPLimitID);
                int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                if (inVipLmit != null)
                {
                    int nNum = inActivityData.Rounds + inVipLmit.VIPList[nVipLvl] - dayCount % 100;
                    m_HaveCountPanel.SetActive(nNum > 0);
                    m_NoHaveCountPanel.SetActive(nNum <= 0);
                }
                else
                {
                    int nNum = inActivityData.Rounds - dayCount % 100;
                    m_HaveCountPanel.SetActive(nNum > 0);
                    m_NoHaveCountPanel.SetActive(nNum <= 0);
                }
                
            }

            NGUITools.HideChildren(m_MopUpGrid, itemRoot01, 0);
            // The ids and counts are copied so the merge for scene 300 can rebuild the lists
            // without changing the message.
            List<int> itemIdList = new List<int>();
            itemIdList.AddRange(vMsg.ItemID);
            List<int> itemCountlist = new List<int>();
            itemCountlist.AddRange(vMsg.ItemNum);
            if (vMsg.CopySceneId != 958)
            {
                if (vMsg.CopySceneId == 300)//九天无极底下道具多个相同的需要合并一下
                {
                    // For scene 300, equal ids are summed into one entry in first-seen order. For
                    // example, ids [7,9,7] with counts [1,2,3] become [7,9] with [4,2].
                    itemIdList.Clear();
                    itemCountlist.Clear();
                    for (int i = 0; i < vMsg.ItemID.Count; ++i)
                    {
                        bool bInItemIdList = false;
                        int idex = 0;
                        for (idex = 0; idex < itemIdList.Count; ++idex)
                        {
                            if (vMsg.ItemID[i] == itemIdList[idex])
                            {
                                bInItemIdList = true;
                                itemCountlist[idex] = itemCountlist[idex] + vMsg.ItemNum[i];
                            }
                        }
                        if (!bInItemIdList)
                        {
                            itemIdList.Add(vMsg.ItemID[i]);
                            itemCountlist.Add(vMsg.ItemNum[i]);
                        }
                    }
                }

                for (int i = 0; i < itemIdList.Count; ++i)
                {
                    var cmd = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
                    // Items of class EItem_BenYuan are left out of this loop; the BenYuanList
                    // entries are shown by the loop below instead.
                    if( ItemTool.GetItemClass( itemIdList[ i ] ) == EItemClass.EItem_BenYuan)
                    {
                        continue;
                    }
                    var uI = CheckAndAddComp<UIItemCtrl>(cmd);
                    CItem item = new CItem();
                    item.ItemId = itemIdList[i];
                    item.ItemCount = itemCountlist[i];
                    uI.ChangeItem(item, m_BitNum);
                    uI.SetBtnOnClickNoneBtnAndNoneGetPath();
                }

                //添加本源数据
                for( int i = 0; i < vMsg.BenYuanList.Count; i++ )
                {
                    // Each BenYuanList entry gets its own grid child, with its buttons, count text
                    // and get-path hidden.
                    GameObject benYuanObj = NGUITools.GetChild( m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj );
                    BenYuanItemCtrl benYuanCtrl = CheckAndAddComp<BenYuanItemCtrl>( benYuanObj );
                    benYuanCtrl.gameObject.SetActive( true );
                    benYuanCtrl.IsShowBtn( false );
                  
                    benYuanCtrl.ChangeItem( vMsg.BenYuanList[ i ] );
                    benYuanCtrl.IsShowBtn( false );
                    benYuanCtrl.transform.Find("ItemCountTxt").GetComponent<UILabel>().text = "";
                    benYuanCtrl.SetGetPath(false);
                }

            }
            else
            {
                int iCount = 0;
                //古帝合辑道具按品质从高到低显示，最多显示10个
                for (int lv = 5; lv >= 1; --lv)
                {
                    for (int i = 0; i < itemIdList.Count; ++i)
                    {
                        if (iCount >= 10)
                            break;
                        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemIdList[i]);
                        if (item == null || item.Quality != lv)
                            continue;
                        iCount++;
                        var cmd = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
                        var uI = CheckAndAddComp<UIItemCtrl>(cmd);
                        CItem cItem = new CItem();
                        cItem.ItemId = itemIdList[i];
                        cItem.ItemCount = itemCountlist[i];
                        uI.ChangeItem(cItem, m_BitNum);
                        uI.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }

                }
            }

            if (vMsg.Exp > 0)
            {
                m_Exp.gameObject.SetActive( true );
                UISprite expSprite = m_Exp.transform.Find( "Sprite" ).GetComponent<UISprite>();
                // The sprite's first name is cached once because the same sprite is reused across
                // messages. Scenes 951–956 switch it to "gold_012", and other scenes must get the
                // cached name back.
                if (m_ExpSpriteName == null)
                {
                    m_ExpSpriteName = expSprite.spriteName;
                }
                if (m_CopySceneData.Id >= 951 && m_CopySceneData.Id <= 956)
                {
                    expSprite.spriteName = "gold_012";
                }
                else
                {
                    expSprite.spriteName = m_ExpSpriteName;
                }

                m_Exp.text = Utils.GetExpString(vMsg.Exp);
            }
            else
            {
                m_Exp.gameObject.SetActive( false );
                m_Exp.text = string.Empty;
            }

            if (vMsg.MoneyNUm > 0)
            {
                m_Money.text = string.Empty;
            }
            else
            {
                m_Money.text = string.Empty;
            }

            // The boss count is kept only when it is sent, so an earlier value
            // remains when a later message leaves it out.
            if(vMsg.BossNumSpecified)
            {
                m_BossNum = vMsg.BossNum;
            }

            // The grid is laid out again for the children added above, and the scroll view returns
            // to its start.
            m_MopUpGrid.Reposition();
            m_MopUpScrollView.ResetPosition();
        }
        
    }

    #region

    //继续扫荡
    public void GoOnBtnClick()
    {
        // The sound plays even when m_CopySceneData is null and nothing else happens.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CopySceneData != null)
        {
            // Both flags must hold to send. Otherwise a missing cost item is reported before
            // missing rounds.
            if (m_bCanJoin && m_bCanMopUp)
            {
                // Ids 1101 and 1131 send Type 3 with only the scene id. 958 goes through the
                // boss-count path. All other scenes send Type 0 with the level limit from the last
                // message.
                if (m_CopySceneData.Id == 1101 || m_CopySceneData.Id == 1131)
                {
                    //行军扫荡
                    CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
                    msg.CopySceneId = m_CopySceneData.Id;
                    msg.Type = 3;
                    NetworkSystem.Instance.SendMessage(msg);
                }
                else if (m_CopySceneData.Id == 958)
                {
                    var txt = InitMopUpTxt();
                    //古帝合辑
                    if(m_BossNum != 0)
                    {
                        MessageBoxLogic.OpenOKCancelBox(
                            txt,
                            null,
                            ReMopUpByGuDi,
                            null);
                    }
                    else
                    {
                        CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
                        msg.Type = 2;
                        msg.CopySceneId = m_CopySceneData.Id;
                        msg.MoneyAdd = m_BossNum;
                        NetworkSystem.Instance.SendMessage(msg);
                    }
                }
                else
                {
                    CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
                    msg.Type = 0;
                    msg.CopySceneId = m_CopySceneData.Id;
                    msg.Level = m_nLevelLimit;
                    NetworkSystem.Instance.SendMessage(msg);
                }
                // The panel closes right after a request is sent or the confirm box is opened, so
                // ReMopUpByGuDi later runs on the fields stored here.
                CloseBtnOnClick();
            }
            else
            {
                if (!m_bCanMopUp)
                {
                    MessageTipManager.ShowTips(StringConstantId.SCI_NotWash);
                }
                else if (!m_bCanJoin)
                {
                    //判断是否能用vip购买次数
                    if (DataInstance<Tab_VIPLimit>.Instance.GetDataById(m_CopySceneData.VIPLimitID) == null)
                    {
                        MessageTipManager.ShowTips(StringConstantId.SCI_NotBuyCountHard);
                    }
                    else
                    {
                        UIManager.ShowUI((int)EUIIndex.BuyDhCopySceneCountUI, delegate (bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                        });

                        CloseBtnOnClick();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Splits m_BossNum between bosses covered by the EMD_JuHunCopySceneScore score, at 400 each,
    /// and the rest, at 40 each. With 5 bosses and a score of 900, 900 / 400 = 2 are covered (shown
    /// as 800) and 3 remain (shown as 120). With a score of 2000, all 5 are covered and the paid
    /// part is left out of the text.
    /// </summary>
    public string InitMopUpTxt()
    {
        int need = m_BossNum;
        int ownFreeCout = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneScore) / ScoreCost;
        if(need <= ownFreeCout)
        {
            ownFreeCout = need;
            need = 0;
        }
        else
        {
            need -= ownFreeCout;
        }

        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(StrDictionary.GetClientDictionaryString( StringConstantId.SCI_MopupBeginTXt,m_BossNum));
        if(ownFreeCout > 0)
        {
            sb.Append("[34BA45]");
            sb.Append(ownFreeCout * ScoreCost);
            sb.Append(StrDictionary.GetClientDictionaryString( StringConstantId.SCI_MopupMidOpen));
        }
        if(need > 0)
        {
            // The joining text SCI_MopupMidMid goes in only when both the covered part and the
            // paid part appear.
            if(ownFreeCout > 0)
            {
                sb.Append(StrDictionary.GetClientDictionaryString( StringConstantId.SCI_MopupMidMid));
                sb.Append("[34BA45]");
                sb.Append(need * BossConst);
                sb.Append(StrDictionary.GetClientDictionaryString( StringConstantId.SCI_MopupEndMid));
            }
            else
            {
                sb.Append("[34BA45]");
                sb.Append(need * BossConst);
                sb.Append(StrDictionary.GetClientDictionaryString(StringConstantId.SCI_MopupEndMid));
            }
        }
        var str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        return str;
    }
    /// <summary>
    /// Uses the same split as InitMopUpTxt without building text. It returns true when
    /// GetMoney_YuanBao covers 40 for each uncovered boss, so 3 uncovered bosses need at least 120.
    /// </summary>
    public bool JugleMopUp()
    {
        int need = m_BossNum;
        int own = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        int ownFreeCout = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneScore) / ScoreCost;
        if(need <= ownFreeCout)
        {
            need = 0;
        }
        else
        {
            need -= ownFreeCout;
        }
        
        if (own < need * BossConst)
        {
            return false;
        }
        return true;
    }

    public void ReMopUpByGuDi()
    {
        if(JugleMopUp())
        {
            CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
            msg.Type = 2;
            msg.CopySceneId = m_CopySceneData.Id;
            // MoneyAdd carries the full boss count, not only the uncovered part.
            msg.MoneyAdd = m_BossNum;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            MessageTipManager.ShowTips(StringConstantId.SCI_ByGuDiError);
        }
    }
    #endregion

    private void ClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CloseBtnOnClick();
    }

    /// <summary>
    /// Plays the continue sound and closes the panel without sending any request, unlike
    /// GoOnBtnClick on button 1.
    /// </summary>
    private void ClickGoOnBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseBtnOnClick();
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI( (int)EUIIndex.MopUp );
    }

}
