/*
 * Plays back a wish draw result. Init arrives through Event_InitStarWishShowPanel while the panel
 * is enabled and receives items, counts, and optional bottle gains. A repeating timer then calls
 * ShowItem, which reveals one pooled item per tick. Items and bottle widgets move in and out of
 * two empty pool nodes made in Awake, so repeated draws reuse objects. The visible button group
 * depends on whether bottle data came along. The draw buttons send CG_StarWish_Ask with a type
 * picked from the draw counts read in Awake.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class StarWishRewardShowPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_TreasureShowItem;
    /// <summary>
    /// Index of the next item ShowItem reveals; Init resets it to 0.
    /// </summary>
    private int nIndex;
    private List<CItem> vItemList;
    private List<int> vStrNum;

    private UIGrid m_BottleGrid;
    private GameObject m_BottlePreb;

    private GameObject m_normalBtnGroup;
    private GameObject m_selectBtnGroup;
    private GameObject FiftyGroup;
    private GameObject OtherGroup;

    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UILabel m_BtnLabel1;
    private UILabel m_BtnLabel2;
    private UILabel m_BtnLabel50;

    private UIScrollView m_ScrollView;
    /// <summary>
    /// Set after the first Init that has bottle data, so the button layout is picked once for the
    /// panel's lifetime.
    /// </summary>
    private bool isSetBtn = false;

    /// <summary>
    /// Init compares the item count to this to pick the faster reveal interval; it also fills the
    /// fifty button label.
    /// </summary>
    private int m_MoreTimes;  //两个50
    /// <summary>
    /// Decides which button group SetBtnGroup shows and which request type OnClickTen sends.
    /// </summary>
    private int m_TenTimes;  //两个单次

    public override void Awake()
    {
        vItemList = new List<CItem>();
        vStrNum = new List<int>();
        AttributeList al = GetAttrList();
        m_Grid = al.m_lstGameObj[0].GetComponent<UIGrid>();
        // The scroll view is the grid's parent, so Init resets its position and clip offset
        // together with the grid.
        m_ScrollView = al.m_lstGameObj[0].transform.parent.GetComponent<UIScrollView>();
        m_TreasureShowItem = al.m_lstGameObj[1];

        m_BottleGrid = al.m_lstGameObj[2].GetComponent<UIGrid>();
        m_BottlePreb = al.m_lstGameObj[3];

        m_normalBtnGroup = al.m_lstGameObj[4];
        m_selectBtnGroup = al.m_lstGameObj[5];
        OtherGroup = al.m_lstGameObj[6];
        FiftyGroup = al.m_lstGameObj[7];

        m_BtnLabel1 = al.m_lstLabel[1];
        m_BtnLabel2 = al.m_lstLabel[2];
        m_BtnLabel50 = al.m_lstLabel[3];
        // Buttons 1 and 4 both send the ten-draw request, and buttons 2 and 3 both just close the
        // panel.
        al.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOne));
        al.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickTen));
        al.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickOk));
        al.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickOk));
        al.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickTen));
        al.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickFifty));

        // These nodes are pools: itemRoot01 holds hidden reward items and itemRoot02 holds hidden
        // bottle widgets.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        OnEnable();

        m_TenTimes = UITool.GetTenDrawTimes();
        m_MoreTimes = UITool.GetMoreDrawTimes();

        UIManager.SetLabel(m_BtnLabel1, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
        UIManager.SetLabel(m_BtnLabel2, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
        UIManager.SetLabel(m_BtnLabel50, StrDictionary.GetClientDictionaryString(60000059, m_MoreTimes));
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>, List<int>, List<int>>
            (EEventType.Event_InitStarWishShowPanel, Init);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, List<int>, List<int>>
            (EEventType.Event_InitStarWishShowPanel, Init);
    }
    public override void OnDestroy()
    {
        AttributeList al = transform.GetComponent<AttributeList>();
        for (int i = 0; i < 3; i++)
        {
            Utils.RemoveButtonOnClickEnvent(al.m_lstUIButton[i]);
        }
        OnDisable();
        m_Grid = null;
        m_TreasureShowItem = null;
        vItemList = null;
        vStrNum = null;
    }
    public void Init(List<CItem> Item, List<int> StrNum, List<int> bottleIds = null, List<int> addRates = null)
    {
        // The grid is emptied before any check, so a draw that ends early on null or empty items
        // still leaves no old items shown.
        vItemList.Clear();
        vStrNum.Clear();
        // The items shown in ShowItem are taken back from the itemRoot01 pool into m_Grid.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        nIndex = 0;
        if (Item == null)
        {
            LogModule.DebugLog("后端传过来的道具为空。");
            return;
        }
        vItemList.AddRange(Item);
        vStrNum.AddRange(StrNum);
        // An empty list closes the panel, while a null list only logs and leaves it open.
        if (vItemList.Count == 0)
        {
            UIManager.CloseUI(UIInfo.StarWishRewardShowPanel);
            return;
        }

        // A single item sits at the origin. Several items start at (-288, 82), with the scroll
        // view reset to its top.
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
            m_ScrollView.transform.localPosition = new Vector3(0, 26, 0);
            m_ScrollView.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            m_ScrollView.ResetPosition();
        }

        // Scrolling stays off during the reveal; ShowItem turns it back on after the last item.
        m_ScrollView.enabled = false;

        // Any timer left from an earlier draw is removed first, so two reveals never run at once.
        // Draws of at least m_MoreTimes items tick every 0.1 s, smaller ones every 0.2 s. For
        // example, with m_MoreTimes 50, 50 items take about 5 s.
        RemoveTimer(m_TimerNum);
        if (vItemList.Count >= m_MoreTimes)
        {
            m_TimerNum = CreateAndAddTimer(0f, 0.1f, -1, false, ShowItem);
        }
        else
        {
            m_TimerNum = CreateAndAddTimer(0f, 0.2f, -1, false, ShowItem);
        }

        if (bottleIds == null)  //selectStarWishPanel
        {
            m_selectBtnGroup.SetActive(true);
            m_normalBtnGroup.SetActive(false);
        }
        else  //StarWishPanel
        {
            // addRates must be at least as long as bottleIds, since both are read with the same
            // index.
            SortList(ref bottleIds, ref addRates);

            m_selectBtnGroup.SetActive(false);
            m_normalBtnGroup.SetActive(true);
            if (!isSetBtn)
            {
                SetBtnGroup(Item.Count);
                isSetBtn = true;
            }

            NGUITools.HideChildren(m_BottleGrid, itemRoot02);
            for (int i = 0; i < bottleIds.Count; i++)
            {
                //显示瓶子和+X%
                GameObject go = NGUITools.GetChild(m_BottleGrid.gameObject, itemRoot02, m_BottlePreb);
                System.Text.StringBuilder sb = MyStrBuilder.Get();
                sb.Append("bottle_");
                sb.Append(bottleIds[i]);
                string str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                go.transform.Find("Sprite").GetComponent<UISprite>().spriteName = str;
                sb = MyStrBuilder.Get();
                sb.Append(" + ");
                sb.Append(addRates[i]);
                sb.Append("%");
                str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                go.transform.Find("Label").GetComponent<UILabel>().text = str;
            }
            m_BottleGrid.Reposition();
        }
    }

    //对瓶子Id进行排序 12345 1 5 3 1 2 --> 1 1 2 3 5 对应 进度值也要调整顺序
    private void SortList(ref List<int> idList, ref List<int> rateList)
    {
        // An insertion sort on ids that moves each rate along with its id, in place on the lists
        // the event passed. Equal ids keep their order, since only larger ids shift right.
        // Example: ids 5,3,1 with rates 10,20,30 become 1,3,5 with 30,20,10.
        if (idList.Count < 1 || rateList.Count < 1)
        {
            return;
        }
        for (int i = 1; i < idList.Count; i++)
        {
            int tempId = idList[i];
            int tempRate = rateList[i];
            int j = i - 1;
            while (j >= 0 && idList[j] > tempId)
            {
                idList[j + 1] = idList[j];
                rateList[j + 1] = rateList[j];
                j--;
            }
            idList[j + 1] = tempId;
            rateList[j + 1] = tempRate;
        }

    }
    private void SetBtnGroup(int count)
    {
        // Exactly one group is active. Example with m_TenTimes 10: 50 items show the fifty group,
        // and 10 items show the other group.
        FiftyGroup.SetActive(count > m_TenTimes);  //一定大于10  50连
        OtherGroup.SetActive(count <= m_TenTimes);  //进来就是10连 为5连没影响
    }
    public void ShowItem(object o)
    {
        // The tick after the last item removes the timer.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }
        //获得显示出来的物品
        GameObject iTem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        // Each StrNum entry is the count shown for the item at the same index.
        TreasureShowItem treasureShowItem = this.CheckAndAddComp<TreasureShowItem>(iTem);
        /**
         *	@tip 存在这样一种情况
                    尾气吸入仪湿泡吸尘器（50级）【绿】 * 2  （因为服务器处理原因，存在同按钮获得多个同物品，所以把数量变为独立小物品）
                 相当于List < int > StrNum 相应下标为 1 （每个物品数量为1）
         */
        treasureShowItem.Init(vItemList[nIndex], vStrNum[nIndex]);
        m_Grid.Reposition();
        nIndex++;
        // At nIndex 11, 21, 31 and so on, the grid shifts 248 up on y.
        if (nIndex % 10 == 1 && nIndex > 10)
        {
            m_Grid.transform.localPosition += new Vector3(0, 248, 0);
        }
        if (nIndex >= vItemList.Count)
        {
            m_ScrollView.enabled = true;
        }
        GameObject EffectPoint = iTem.transform.Find("EffectPoint").gameObject;
        // Pooled items keep their effect child, so the effect is created only once per object.
        if (EffectPoint.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", EffectPoint.gameObject, 0, "BG_UI_baoxiang_03");
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013);
    }

    public void OnClickOk()
    {
        UIManager.CloseUI(UIInfo.StarWishRewardShowPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    //采取一次  向服务器发功能协议  （更新数据 + 更新红点 + 播放动画
    public void OnClickOne()
    {
        CG_StarWish_Ask vMsg = new CG_StarWish_Ask();
        vMsg.Type = (int)EStarWishType.One;
        NetworkSystem.Instance.SendMessage(vMsg);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
    //采取10次
    public void OnClickTen()
    {
        // Unlike OnClickOne, the ten and fifty requests first close both wish panels.
        UIManager.CloseUI(UIInfo.SelectStarWishPanel);
        UIManager.CloseUI(UIInfo.StarWishPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_StarWish_Ask vMsg = new CG_StarWish_Ask();
        // Only a ten-draw count above 10 sends the Ten type; a count of 10, for example, sends
        // FiveNormal.
        if (m_TenTimes > 10)  //策划做兼容  因为我策划的数值为10 所以默认10连数值设为10  localData为5
        {
            vMsg.Type = (int)EStarWishType.Ten;
        }
        else
        {
            vMsg.Type = (int)EStarWishType.FiveNormal;
        }
        NetworkSystem.Instance.SendMessage(vMsg);
    }
    public void OnClickFifty()
    {
        UIManager.CloseUI(UIInfo.SelectStarWishPanel);
        UIManager.CloseUI(UIInfo.StarWishPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_StarWish_Ask vMsg = new CG_StarWish_Ask();
        vMsg.Type = (int)EStarWishType.Fifty;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Holds -1 until the first timer is created; Init and ShowItem pass it to RemoveTimer.
    /// </summary>
    private int m_TimerNum = -1;
}
