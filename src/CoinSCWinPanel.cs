/*
 * Shows the result panel at the end of a copy scene. Init reads a GC_CopySceneEnd message, shows
 * the S or A evaluation, fills the time and gold labels and starts a coroutine that filters, sorts
 * and pops in the reward items one by one. Closing, by MaskOnClck or when the parent's countdown
 * ends, sends CG_OptOnCSEnd, stops that coroutine if it is still running and asks the parent to
 * close. Awake rebinds the public widget fields from the attribute list, replacing any inspector
 * values.
 */
using UnityEngine;
using Garrevex;

public class CoinSCWinPanel : CopyEndBasePanel
{
    public UILabel m_TimeLabel;            //撑过的时间
    public UIGrid m_Grid;         //存放Item
    public UILabel m_ExitTime;            //重返副本倒计时
    public GameObject m_ItemCtrl;         //物品UI,动态生成
    public UILabel m_GoldNum;             //获得金币
    public GameObject m_CSEvaluation;     //评价_第一次
    public UIScrollView m_ScrollView;     //ScrollView
    public GameObject m_IndexPanel;       //关卡附近面板;
    public UISprite m_Sprite;//没有用
    /// <summary>
    /// Pool root handed to NGUITools.GetChild when reward item objects are made; Awake creates it
    /// once.
    /// </summary>
    private GameObject itemRoot01;
    private long m_jingHuaSum;
    /// <summary>
    /// Set by StartShowJingHuaCount and cleared by the next Update, so the gold label is written
    /// once per Init.
    /// </summary>
    private bool m_bIsOnShowJingHuaCount = false;
    private long m_jingHuaCouter;
	private int bitNum = 0;
    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    public override void Awake()
	{
		bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        // Created only when absent, so a repeated Awake reuses the same pool root.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
		
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);//更新副本重返倒计时
    }

    //给变量赋值
    private void SetAttributes()
    {
        // The attribute list order is fixed: objects 0..4 are grid, item template, evaluation,
        // scroll view and index panel; labels 0..2 are time, exit countdown and gold.
        AttributeList vList = GetAttrList();
        var lstObj = vList.m_lstGameObj;
        m_Grid = lstObj[0].GetComponent<UIGrid>();
        m_ItemCtrl = lstObj[1];
        m_CSEvaluation = lstObj[2];
        m_ScrollView = lstObj[3].GetComponent<UIScrollView>();
        m_IndexPanel = lstObj[4];

        var lstLabel = vList.m_lstLabel;
        m_TimeLabel = lstLabel[0];
        m_ExitTime = lstLabel[1];
        m_GoldNum = lstLabel[2];
        m_Sprite = vList.m_lstSprite[0];
    }

    //副本结束界面初始化
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        // A null message or one of another type leaves the panel as it is, without activating it.
        if (vMsg == null) return;
        //评价:S+/S/A+/A
        if (vMsg.IsFirstVictory)
        {
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(true);
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(false);
        }
        else
        {
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(true);
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(false);
        }

		m_parent = parent;
        
        //撑过的时间
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));
        //金币
        StartShowJingHuaCount(vMsg.Exp);
        //Info
        gameObject.SetActive(true);
        //初始化所有的Item info与Show
        m_initBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
        //启动重返倒计时动画
        if (m_parent!=null)
        {
            m_parent.StartCountDown();
        }
    }
    /// <summary>
    /// Handle of the InitBoxInfo coroutine, kept so MaskOnClck can stop the staggered item spawning
    /// if the panel closes early.
    /// </summary>
    Coroutine m_initBoxInfoCor = null;

    public override void Update()
    {
        if (m_bIsOnShowJingHuaCount == true)
        {
            // The full sum is shown in one step on the first Update after StartShowJingHuaCount.
            m_jingHuaCouter = m_jingHuaSum;
            m_GoldNum.text = m_jingHuaSum + StrDictionary.GetClientDictionaryString(1663033);
            m_bIsOnShowJingHuaCount = false;
        }
    }

    private void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;
    }

    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();
        //队伍处理
        if (vMainPlayer.IsTeamLeader() == true)
        {
            // Team leaders send request 3; every other player sends 0.
            vMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            //团队中离开队伍
            vMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        //清空Obj的相关操作状态
        vMainPlayer.CancelAllMoveOpt(false, false);
        //结束初始化Info
        if (m_initBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_initBoxInfoCor);
        }
        if (m_parent!=null)
        {
            //关闭
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        // Countdown expiry takes the same path as a click: the request is sent and the panel
        // closes.
        MaskOnClck();
    }

    private System.Collections.IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
		// Walks backwards so RemoveAt does not shift entries not yet visited; ids and counts are
		// removed at the same index to keep the two parallel lists aligned. The message's own
		// lists are edited.
		for (int index = vMsg.RewardItemId.Count - 1; index >= 0; index--) 
		{
			if (vMsg.RewardItemId [index] == 107000080 || vMsg.RewardItemId [index] == 107000081 || vMsg.RewardItemId [index] == 107000083) 
			{
				vMsg.RewardItemId.RemoveAt (index);
				vMsg.RewardItemCount.RemoveAt (index);
			}
		}
		//用冒泡对id和count进行排序
		for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++) {
			// Bubble sort by descending item Quality, swapping id and count together; the strict
			// less-than keeps equal-quality items in received order. Example qualities [2,5,3]:
			// 2<5 gives [5,2,3], then 2<3 gives [5,3,2].
			for(int g = 0; g < vMsg.RewardItemId.Count - i - 1; g++)
			{
				var tab1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[g]);
				var tab2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[g + 1]);
				if(tab1.Quality < tab2.Quality)
				{
					int irewardItem = vMsg.RewardItemId [g + 1];
					int irewardeItemCount = vMsg.RewardItemCount [g + 1];
					vMsg.RewardItemId [g + 1] = vMsg.RewardItemId [g];
					vMsg.RewardItemId [g] = irewardItem;
					vMsg.RewardItemCount [g + 1] = vMsg.RewardItemCount [g];
					vMsg.RewardItemCount [g] = irewardeItemCount;
				}
			}
		}

        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            // Each reward reuses or creates a grid child from the item template under itemRoot01.
            var obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            var item = new Games.Item.CItem();
            item.ItemId = vMsg.RewardItemId[i];
            item.ItemCount = vMsg.RewardItemCount[i];
            var ctrl = this.CheckAndAddComp<UIItemCtrl>(obj);
            obj.SetActive(true);
			ctrl.ChangeItem(item, bitNum );
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", obj, 0, "BG_UI_baoxiang_01");
            m_Grid.Reposition();
            // Waiting 0.2 s after each item makes them appear one at a time, with the grid
            // repositioned after each one.
            yield return new WaitForSeconds(0.2f);
        }
    }
}
