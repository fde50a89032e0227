/*
 * Displays a GC_CopySceneEnd result in a panel that serves both outcomes: when IsSuccess is false,
 * Init swaps the background sprite to "LoseIcon". Awake binds the widgets from the attribute list
 * and creates an empty holder node. Init then writes the time and experience labels and starts
 * InitBoxInfo, which reveals the rewards by descending quality. After the last reward, InitBoxInfo
 * hands control to the parent's countdown. Each tick updates the exit label, and the end of the
 * countdown leads to MaskOnClck, which reports to the server and closes the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
public class BindMoneyCopySceneWin : CopyEndBasePanel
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

    private GC_CopySceneEnd Msg;
    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
        {
            // Shared holder passed to HideChildren and GetChild together, so both work on the same
            // set of reward entries.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        CreateUpdateTimer(UpdateTimerType.OneThousand); //添加倒计时
    }

    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        List<GameObject> gameObjs = list.m_lstGameObj;
        // The indices must match the prefab's attribute list: scroll view, grid and template at 0
        // to 2, and time, experience and exit labels at 0 to 2.
        m_RewardView = gameObjs[0].GetComponent<UIScrollView>();
        m_RewardGrid = gameObjs[1].GetComponent<UIGrid>();
        m_Reward = gameObjs[2];
        List<UILabel> labels = list.m_lstLabel;
        m_currentTimeConsumeLabel = labels[0];
        m_expLabel = labels[1];
        ExitLabel = labels[2];
    }

    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    public void SetLeftEffect()
    {
          
    }


    public override void Update()
    {
        if (m_bIsOnShowJingHuaCount)
        {
            // The counter jumps straight to the sum. Clearing the flag limits this block to one
            // frame per StartShowJingHuaCount call.
            m_jingHuaCouter = m_jingHuaSum;
            m_expLabel.text = Utils.GetExpString(m_jingHuaCouter);
            m_bIsOnShowJingHuaCount = false;
            if (Msg != null)
            {
                // After the experience is written, the reward reveal runs again for the stored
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
        // A message of another type returns before the parent is stored, so no countdown ever
        // starts for this panel.
        if (info == null)
        {
            return;
        }
        Msg = info;
        SetLeftEffect();
        m_parent = parent;
        StringBuilder str = new StringBuilder();
        // Without a time cost in the message, the time label is left as it was.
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
        // A failed run reuses this panel and only changes the background sprite.
        if (!info.IsSuccess)
        {
            m_BgIcon.spriteName = "LoseIcon";
        }
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Msg));
    }

    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // Items are shown in passes from quality 5 to 1. An item missing from the table is taken
        // only on the k = 1 pass, and an item whose quality lies outside 1 to 5 never appears.
        // Example: items of quality 3 and 5 are shown as the 5 first, then the 3.
        for (int k = 5; k >= 1; k--)
        {
            for (int i = 0; i < vMsg.RewardItemId.Count; i++)
            {
                Tab_CommonItem vItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[i]);
                if (vItemData != null ? vItemData.Quality != k : k != 1) continue;
                // Once four entries exist, each further entry moves the view 78 units left and the
                // clip offset 78 units right. At 5 children, the position is -78 and the offset is
                // 78.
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
                // Count and id share index i, so the count list needs at least as many entries as
                // the id list.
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

        // The countdown begins only once the reveal loop, paced at 0.1 seconds per item, has
        // finished.
        if (m_parent != null)
            m_parent.StartCountDown();
    }
#region ICountDown Impl
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // Shows dictionary text 50403 filled with the seconds left.
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        // A timeout takes the same path as a mask click.
        MaskOnClck();
    }

    #endregion


    public override void MaskOnClck()
    {
        CG_OptOnCSEnd playerDeathMsg = new CG_OptOnCSEnd();
        // Leaders send request 3 and other players send 0. Movement is then cancelled and the
        // parent closes either way.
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
