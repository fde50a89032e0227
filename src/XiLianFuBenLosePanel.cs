/*
 * Shows the failure screen for a GC_XiLianFuBenEnd message: the elapsed time and one slot holding
 * the experience item. Leaving by mask click or at countdown end sends CG_OptOnCSEnd, with code 3
 * for a team leader and 0 otherwise. It then cancels movement and closes the parent panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;


public class XiLianFuBenLosePanel:CopyEndBasePanel
{
    public UILabel ExitLabel;
    public UILabel m_TimeLabel;
    public UIGrid m_Grid;    
    public GameObject m_ItemCtrl;
    private GameObject itemRoot01;
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// This list is a field and is cleared on each Init before the experience item is added.
    /// </summary>
    private List<int> vItemList = new List<int>();

    private const int ExpItemId = 150000003;

    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
        {
            // Created once and reused by HideChildren and GetChild on every Init.
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    /// <summary>
    /// Game object 0 is the grid and 1 is the item template. Label 0 is the exit countdown and
    /// label 1 is the time.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList AL = GetAttrList();
        List<GameObject> goList = AL.m_lstGameObj;
        m_Grid = goList[0].GetComponent<UIGrid>();
        m_ItemCtrl = goList[1];
        List<UILabel> labelList = AL.m_lstLabel;
        ExitLabel = labelList[0];
        m_TimeLabel = labelList[1];
     
    }

    /// <summary>
    /// 重写父类初始化
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        // m_parent is set before the type check, so a wrong message type leaves the parent set but
        // starts no countdown.
        m_parent = vParent;
      
        GC_XiLianFuBenEnd vMsg = vObjMsg as GC_XiLianFuBenEnd;
        if (vMsg == null)
        {
            return;
        }


        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeFromSecond(vMsg.Time));
       
        NGUITools.HideChildren(this.m_Grid, itemRoot01);

        vItemList.Clear();
        vItemList.Add(ExpItemId);

        // The list holds one entry, so this creates a single slot named "0".
        for (int i = 0; i < vItemList.Count; i++)
        {
            GameObject BoxItem = NGUITools.GetChild(this.m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            BoxItem.SetActive(true);

            BoxItem.name = i.ToString();
            // Each slot shows its reward item, here the experience item.
            CItem vItem = new CItem();
            vItem.ItemId = vItemList[i];
            // Only the ID is set, so the count keeps CItem's default. ChangeItem is called here
            // without a bit number argument.
            this.CheckAndAddComp<UIItemCtrl>(BoxItem).ChangeItem(vItem);
        }

        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }

    }

    /// <summary>
    /// Countdown expiry exits the same way as a mask click.
    /// </summary>
    public override void CountDownEnd()
    {
        MaskOnClck();
    }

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

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        string str = StrDictionary.GetClientDictionaryString(50403, counter);
        UIManager.SetLabel(ExitLabel, str);
    }

}
