/*
 * Shows the end-of-run reward panel for a copy scene. Init fills the time and experience labels,
 * starts the parent's return countdown, and launches a coroutine. The coroutine sorts the rewards
 * by quality and pops them into the grid one every 0.2 s. When the countdown ends or the mask is
 * clicked, an end request goes to the server and the parent panel closes. Awake must run before
 * Init, because it binds the grid, item template and labels from the attribute list by index.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine; 
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
//复制场景领取奖励后弹出界面
public class XiLianCSWinPanel : CopyEndBasePanel
{
    //通关时间
    public UILabel m_TimeLabel;
    //物品Grid
    public UIGrid m_Grid;
    //返回剩余时间
    public UILabel m_ExitTime;
    //物品控件
    public GameObject m_ItemCtrl;
    //经验文字
    public UILabel m_ExpNum;

    GameObject itemRoot01;
    private const int ExpItemId = 150000003;
    private const int MustItemId = 103000101;
    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }
    //初始化脚本属性
    public override void Awake() 
    {
        // avg holds the show-type bits for the Pass type; every item control in InitBoxInfo
        // receives it.
        avg = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.Pass);
        if(itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        SetAttributes();
        //开启常规事件计时器
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void SetAttributes()
    {
        AttributeList al = GetAttrList();
        m_Grid = al.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemCtrl = al.m_lstGameObj[1];
        m_TimeLabel = al.m_lstLabel[0];
        m_ExitTime = al.m_lstLabel[1];
        m_ExpNum = al.m_lstLabel[2];
    }

    //展示获得的物品，每0.2秒显示一个物品，并开启退出倒计时
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // Any message other than GC_CopySceneEnd is ignored and leaves the panel untouched.
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }

        m_parent = parent;

        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));
        StartShowJingHuaCount(vMsg.Exp);
        gameObject.SetActive(true);
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
    }
    public override void Update()
    {
        // The next Update after Init writes the experience total once and clears the flag; the
        // counter jumps straight to the sum.
        if (m_bIsOnShowJingHuaCount == true)
        {
            m_jingHuaCouter = m_jingHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_jingHuaCouter);
            m_bIsOnShowJingHuaCount = false;
        }
    }
    private long m_jingHuaSum;
    private bool m_bIsOnShowJingHuaCount = false;
    private long m_jingHuaCouter = 0;
    void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;
    }

    //滑动效果点击时间
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        // A team leader sends OptRequest 3 and everyone else sends 0. In both cases movement is
        // cancelled and the parent is closed.
        if (vMainPlayer.IsTeamLeader())
        {
            msg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            msg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(msg);
        }
        vMainPlayer.CancelAllMoveOpt(false, false);
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }

    }
    //倒计时显示函数
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }
    public override void CountDownEnd()
    {
        // A finished countdown acts exactly like a mask click.
        MaskOnClck();
    }
    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        //按品质从高到低排序
        for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++)
        {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++)
            {
                Tab_CommonItem currentItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                Tab_CommonItem otherItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);
                if (currentItem.Quality < otherItem.Quality)
                {
                    int tmpInt = vMsg.RewardItemId[j + 1];
                    int tmpCount = vMsg.RewardItemCount[j + 1];
                    vMsg.RewardItemId[j + 1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = tmpInt;
                    vMsg.RewardItemCount[j + 1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = tmpCount;
                }
                else
                {
                    continue;
                }
            }
        }
        // Each reward takes a pooled control from itemRoot01, plays the popup effect and sound,
        // then waits 0.2 s. Five rewards therefore take about one second.
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            GameObject objItemCtrl = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem cItem = new CItem();
            cItem.ItemId = vMsg.RewardItemId[i];
            cItem.ItemCount = vMsg.RewardItemCount[i];
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(objItemCtrl.transform.Find("SquareItemBig").gameObject);
            objItemCtrl.SetActive(true);
            itemCtrl.ChangeItem(cItem, avg);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            GameObject EffectPoint = objItemCtrl.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", EffectPoint.gameObject, 0, "BG_UI_baoxiang_01");
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }
    private List<int> vItemList = new List<int>();
}
