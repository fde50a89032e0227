/*
 * Shows the result of a copy scene from a GC_CopySceneEnd message. Init fills the time and
 * experience labels, then runs InitBoxInfo on a shared coroutine runner to reveal the reward items
 * one at a time, grouped by quality from 5 down to 1. When the reveal finishes, it asks the parent
 * PveCopyEndUI to start its countdown. Each tick rewrites the exit label. When the countdown ends,
 * or when MaskOnClck runs directly, an end-of-scene request is sent and the parent closes. Awake
 * must run before Init, because it binds the widgets and creates the item holder node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.Item;
using Games.LogicObj;
using Garrevex;

public class BindMoneyCopySceneLose : CopyEndBasePanel
{
    public UILabel m_currentTimeConsumeLabel;//  通关时间
    public UILabel m_expLabel;//              经验标签

    public UILabel ExitLabel;

    public UIScrollView m_RewardView;
    public UIGrid m_RewardGrid;
    private GameObject itemRoot01;
    public GameObject m_Reward;

    public UISprite m_BgIcon;

    private long m_jingHuaSum;
    private bool m_bIsOnShowJingHuaCount;   //是否播放经验动画
    private long m_jingHuaCouter;

    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    private GC_CopySceneEnd Msg;
    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
        {
            // Empty child node given to both HideChildren and GetChild as their shared holder for
            // reward entries.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        List<GameObject> gameObjs = list.m_lstGameObj;
        // The attribute list order is fixed: objects 0 to 2 are the scroll view, the grid and the
        // reward template, and labels 0 to 2 are time, experience and exit. A shorter list throws
        // here.
        m_RewardView = gameObjs[0].GetComponent<UIScrollView>();
        m_RewardGrid = gameObjs[1].GetComponent<UIGrid>();
        m_Reward = gameObjs[2];
        List<UILabel> labels = list.m_lstLabel;
        m_currentTimeConsumeLabel = labels[0];
        m_expLabel = labels[1];
        ExitLabel = labels[2];
    }

    public void SetLeftEffect()
    {
          
    }




    public override void Update()
    {
        if (m_bIsOnShowJingHuaCount)
        {
            // The whole sum is shown at once, with no stepping. The flag is cleared so this block
            // runs once per StartShowJingHuaCount call.
            m_jingHuaCouter = m_jingHuaSum;
            m_expLabel.text = Utils.GetExpString(m_jingHuaCouter);
            m_bIsOnShowJingHuaCount = false;
            if (Msg != null)
            {
                // After the experience is shown, the reward reveal runs again for the stored
                // message.
                StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Msg));
            }
        }
    }


    private void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;
    }


	//初始化面板
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd info = vObjMsg as GC_CopySceneEnd;
        // Any other message type leaves the panel unfilled, and the countdown, which only
        // InitBoxInfo starts, never begins.
        if (info == null)
        {
            return;
        }
        Msg = info;
        SetLeftEffect();
        m_parent = parent;
        StringBuilder str = new StringBuilder();
        // If the message has no time cost, the time label keeps whatever text it had.
        if (info.CurTimeCostSpecified == true)
        {
            UIManager.SetLabel(m_currentTimeConsumeLabel, UITool.GetTimeStringBySec(info.CurTimeCost));
        }

        m_expLabel.text = Utils.GetExpString(info.Exp);

        if (info == null)
        {
            return;
        }
        m_RewardView.ResetPosition();
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Msg));
    }

    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // The passes from quality 5 down to 1 set the order. An item with no table entry passes
        // the test only when k is 1, so it comes last, and a quality outside 1 to 5 is never
        // shown. Example: qualities 2 and 5 plus a missing entry appear as the 5, then the 2, then
        // the missing one.
        for (int k = 5; k >= 1; k--)
        {
            for (int i = 0; i < vMsg.RewardItemId.Count; i++)
            {
                Tab_CommonItem vItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[i]);
                if (vItemData != null ? vItemData.Quality != k : k != 1) continue;
                // From the fourth entry on, the view shifts 78 units left for each child beyond
                // four, and the clip offset moves the same amount right so the newest entry stays
                // visible. With 6 children, the position is -156 and the offset is 156.
                if (m_RewardGrid.transform.childCount >= 4)
                {
                    m_RewardView.transform.localPosition = new Vector3(-78 * (m_RewardGrid.transform.childCount - 4), 0);
                    m_RewardView.GetComponent<UIPanel>().clipOffset = new Vector2(78 * (m_RewardGrid.transform.childCount - 4), 0);
                }

                GameObject vGo = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_Reward);
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(vGo, true, null);
                CItem citem = new CItem();
                citem.ItemShowGetPath = false;
                citem.ItemId = vMsg.RewardItemId[i];
                // RewardItemCount is read with the same index, so it must have at least as many
                // entries as RewardItemId.
                citem.ItemCount = vMsg.RewardItemCount[i];
                itemCtrl.ChangeItem(citem);
                itemCtrl.m_ShowGetPath = false;
                GameObject ef = vGo.transform.Find("EffectPoint").gameObject;
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_02", ef.gameObject, EffectLoadTask.Type.ParticleSystem, "BG_UI_baoxiang_01", 5000, null);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
                m_RewardGrid.Reposition();
                yield return new WaitForSeconds(0.1f);
            }
        }

        // The countdown starts only after every reward has been revealed, 0.1 seconds apart.
        if (m_parent != null)
            m_parent.StartCountDown();
    }
#region ICountDown Impl
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // Dictionary entry 50403 is formatted with the remaining count.
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        // Running out of time behaves the same as clicking the mask.
        MaskOnClck();
    }

    #endregion


    public override void MaskOnClck()
    {
        CG_OptOnCSEnd playerDeathMsg = new CG_OptOnCSEnd();
        // The team leader sends request 3 and every other player sends 0. In both cases, pending
        // movement is cancelled and the parent panel closes.
        if (vMainPlayer.IsTeamLeader())
        {
            playerDeathMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(playerDeathMsg);
        }
        else
        {
            playerDeathMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(playerDeathMsg);
        }
        vMainPlayer.CancelAllMoveOpt();
        if (m_parent != null)
            m_parent.ClosePanel();
    }
}
