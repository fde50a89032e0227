/*
 * Shows the result screen for a finished trial run from a GC_TianDaoShengYuanEnd message. Awake
 * binds the widgets from the attribute list and creates a hidden root node that the grid uses to
 * reuse its children. Init fills in the grade, the time and the rank sprite. It then queues the
 * experience total for the next Update and starts a coroutine that reveals reward items one at a
 * time. Leaving by mask click or at countdown end sends CG_OptOnCSEnd, stops that coroutine and
 * closes the parent panel.
 */
using Games.LogicObj;
using System;
using UnityEngine;
using System.Collections;
using Garrevex;
using System.Collections.Generic;
using Games.Item;


/// <summary>
/// 天道试炼结算界面
/// </summary>
public class TianDaoShengYuanWinPanel: CopyEndBasePanel
{
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;
    public UILabel m_ExitTime;
    public GameObject m_ItemCtrl;
    public UILabel m_ExpNum;
    public GameObject m_CSEvaluation;
    public UIScrollView m_ScrollView;
    public GameObject m_IndexPanel;
    public UISprite m_Sprite;
    private GameObject itemRoot01;
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    private long m_jingHuaSum = 0;
    private bool m_bIsOnShowJingHuaCount = false;
    private long m_jingHuaCouter = 0;

    private const int ExpItemId = 150000003;

    private int bitNum;

    public override void Awake()
    {
        // Read once here and passed to every ChangeItem call in InitBoxInfo.
        bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        // The node is created only once per instance. Init passes it to HideChildren, and
        // InitBoxInfo passes it to GetChild for each reward, so repeated use of the panel goes
        // through this same root.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// The indices follow the prefab's attribute list: five game objects, three labels and one
    /// sprite. Reordering that list binds the wrong widgets. These assignments overwrite any values
    /// set in the inspector.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList AL = GetAttrList();
        List<GameObject> goList = AL.m_lstGameObj;
        m_Grid = goList[0].GetComponent<UIGrid>();
        m_ItemCtrl = goList[1];
        m_CSEvaluation = goList[2];
        m_ScrollView = goList[3].GetComponent<UIScrollView>();
        m_IndexPanel = goList[4];
        List<UILabel> labelList = AL.m_lstLabel;
        m_TimeLabel = labelList[0];
        m_ExitTime = labelList[1];
        m_ExpNum = labelList[2];
        m_Sprite = AL.m_lstSprite[0];
    }

    /// <summary>
    /// 重写父类初始化
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // The early return happens before m_parent is set, so a wrong message type never starts
        // the countdown.
        GC_TianDaoShengYuanEnd vMsg = vObjMsg as GC_TianDaoShengYuanEnd;
        if (vMsg == null)
        {
            return;
        }
        // Only a value of 0 shows the S child; any other value shows A. The other child is turned
        // off, so a reused panel shows only one.
        if (vMsg.CSEvaluation == 0)
        {
            //S级
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(true);
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(false);
        }
        else
        {
            //A级
            m_CSEvaluation.transform.Find("A").gameObject.SetActive(true);            
            m_CSEvaluation.transform.Find("S").gameObject.SetActive(false);
        }
        this.m_parent = parent;
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.Time));
        NGUITools.HideChildren(m_Grid, itemRoot01);
        // Indices 0 to 5 pick a sprite by name; for example, Index 2 gives
        // "TianDaoShengYuanEnd_2". An Index of 6 or more hides the rank panel.
        if (vMsg.Index >= 6)
        {
            m_IndexPanel.gameObject.SetActive(false);
        }
        else
        {
            m_IndexPanel.gameObject.SetActive(true);
            m_Sprite.spriteName = "TianDaoShengYuanEnd_" + vMsg.Index.ToString();
        }
        // This only stores the total and raises a flag; the label is written on the next Update.
        StartShowJingHuaCount(vMsg.Exp);
        // The handle is kept so MaskOnClck can stop the reveal if the player leaves mid-animation.
        m_initBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));

        if (this.m_parent != null)
        {
            m_parent.StartCountDown();
        }

    }

    Coroutine m_initBoxInfoCor;
    /// <summary>
    /// Team leaders send request code 3 and everyone else sends 0. Movement is cancelled and the
    /// reward coroutine is stopped before the parent closes.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();

        if (vMainPlayer.IsTeamLeader())
        {
            vMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            vMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        vMainPlayer.CancelAllMoveOpt(false);

        if (m_initBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_initBoxInfoCor);
        }

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // Dictionary entry 50403 is formatted with the counter and written to the exit label.
        string str= StrDictionary.GetClientDictionaryString(50403, counter);
        UIManager.SetLabel(m_ExitTime, str);
          
    }

    /// <summary>
    /// Countdown expiry takes the same exit path as a mask click.
    /// </summary>
    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void Update()
    {
        // The flag makes this a one-shot write: the full sum goes into the label in a single step,
        // and then the flag is cleared.
        if (m_bIsOnShowJingHuaCount)
        {
            m_jingHuaCouter = m_jingHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_jingHuaCouter);
            m_bIsOnShowJingHuaCount = false;
        }

    }
    //精华计数器
    private void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;

    }
    /// <summary>
    /// Shows the first list's positive IDs, then every entry of the second list, 0.2 seconds apart.
    /// The grid is repositioned after each item and the view scrolls down as rows fill. Each count
    /// list must be at least as long as the ID list it is indexed with.
    /// </summary>
    IEnumerator InitBoxInfo(GC_TianDaoShengYuanEnd vMsg)
    {
        int nMarkId = 0;
        int nShown1 = 0;
        for (int i = 0; i < vMsg.ItemIdList_1.Count; i++)
        {
            // IDs of 0 or less are skipped without a wait. nShown1 counts only the items shown,
            // and the second loop later uses it to offset its row index.
            if (vMsg.ItemIdList_1[i] > 0)
            {
                GameObject item01 = NGUITools.GetChild(this.m_Grid.gameObject, itemRoot01, m_ItemCtrl);
                nShown1++;

                CItem vItem01 = new CItem();

                vItem01.ItemId = vMsg.ItemIdList_1[i];
                vItem01.ItemCount = vMsg.ItemNumList_1[i];
                this.CheckAndAddComp<UIItemCtrl>(item01).ChangeItem(vItem01, bitNum);
                item01.SetActive(true);
                //道具Btn设定
                this.CheckAndAddComp<UIItemCtrl>(item01).SetBtnOnClickNoneBtnAndNoneGetPath();

                // First-list items show their Tag child, while the second loop hides it.
                item01.transform.Find("Tag").gameObject.SetActive(true);
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", item01, 0, "BG_UI_baoxiang_01", 5000);

                //动态计算表和位置       
                if (i / 5 > nMarkId)
                {
                    // Rows hold five items, so row = index / 5, and here the raw index i counts
                    // skipped entries too. From row 2 onward, the view scrolls when the visible
                    // height (view size y minus clipOffset y) is below (row + 1) * 80.
                    nMarkId = i / 5;
                    if (nMarkId >= 2)
                    {
                        Vector2 vClipOffset = new Vector2();
                        Vector2 vTrans = new Vector2();
                        if (this.m_ScrollView.GetComponent<UIPanel>() != null
                            && (this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - this.m_ScrollView.GetComponent<UIPanel>().clipOffset.y) < (nMarkId + 1) * 80)
                        {
                            // Example: with a view height of 200, a clipOffset.y of 0 and row 2,
                            // the test 200 < 240 holds, so clipOffset.y becomes -40 and
                            // localPosition.y becomes 40. Row 3 then tests 240 < 320 and moves
                            // them to -120 and 80. The offset and the position always move by
                            // equal and opposite amounts.
                            vClipOffset = new Vector2(0, -(nMarkId + 1) * 80 + this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            vTrans = new Vector2(0, (nMarkId + 1) * 80 - this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);

                            this.m_ScrollView.GetComponent<UIPanel>().clipOffset = vClipOffset;
                            this.m_ScrollView.transform.localPosition = vTrans;                      
                        }
                    }
                }
                this.m_Grid.Reposition();
                yield return new WaitForSeconds(0.2f);
            }
        }
        //第二列
        for (int i = 0; i < vMsg.ItemIdList_2.Count; i++)
        {
            // There is no ID filter here, so every entry gets a slot, including zero or negative
            // IDs.
            GameObject item02 = NGUITools.GetChild(this.m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vItem02 = new CItem();

            vItem02.ItemId = vMsg.ItemIdList_2[i];
            vItem02.ItemCount = vMsg.ItemNumList_2[i];
            this.CheckAndAddComp<UIItemCtrl>(item02).ChangeItem(vItem02, bitNum);
            item02.SetActive(true);
            //道具Btn设定
            this.CheckAndAddComp<UIItemCtrl>(item02).SetBtnOnClickNoneBtnAndNoneGetPath();

            item02.transform.Find("Tag").gameObject.SetActive(false);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", item02, 0, "BG_UI_baoxiang_01", 5000);

            //动态计算显示位置       
            if ((nShown1 + i) / 5 > nMarkId)
            {
                // Row numbering continues after the first list. For example, with 7 shown
                // first-list items, i = 3 gives row 10 / 5 = 2.
                nMarkId = (nShown1 + i) / 5;
                if (nMarkId >= 2)
                {
                    Vector2 vClipOffset = new Vector2();
                    Vector2 vTrans = new Vector2();
                    if (this.m_ScrollView.GetComponent<UIPanel>() != null
                            && (this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - this.m_ScrollView.GetComponent<UIPanel>().clipOffset.y) < (nMarkId + 1) * 80)
                    {
                        vClipOffset = new Vector2(0, -(nMarkId + 1) * 80 + this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                        vTrans = new Vector2(0, (nMarkId + 1) * 80 - this.m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);

                        this.m_ScrollView.GetComponent<UIPanel>().clipOffset = vClipOffset;
                        this.m_ScrollView.transform.localPosition = vTrans;                        
                    }
                }
            }
            this.m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }
}
