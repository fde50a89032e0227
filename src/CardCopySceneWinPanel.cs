/*
 * Shows a card copy win: a grade sprite, the experience gained, a reward grid and a card tips
 * popup. Init reads the GC_CopySceneEnd, sets the grade from the player data pool and starts the
 * parent's countdown at once, alongside the reward reveal. InitBoxInfo adds CardReward entries 0.2
 * seconds apart, scrolling one row at a time. Clicking an entry fires Event_InitCardInfo, which
 * this panel handles in ShowCardTipsPanel to open the tips popup for that card. The listener is
 * registered from Awake through OnEnable and removed in OnDisable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using UnityEngine;
using Games.LogicObj;
using Garrevex;

public class CardCopySceneWinPanel : CopyEndBasePanel
{
    /// <summary>
    /// Grade sprite names by index, so CopySceneEvaluetion must be 0 to 4 for the lookup in Init.
    /// </summary>
    private string[] Evalue = new string[5] { "S", "A", "B", "C", "D" };
    public UILabel m_currentTimeConsumeLabel;//  通关时间
    public UILabel m_expLabel;//              经验标签
    public UILabel m_MoneyLable;
    public UILabel ExitLabel;

    public UISprite m_CSevalue;


    public UIScrollView m_RewardView;
    public UIGrid m_RewardGrid;
    private GameObject itemRoot01;
    public GameObject m_Reward;

    public GameObject m_cardTipsPanel;

    private long m_jingHuaSum;
    private int m_jingHuaCouter;
    private bool m_bIsOnShowJingHuaCount;   //是否播放经验动画

    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }



    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        CheckAndAddComp<CardTipsPanel>(m_cardTipsPanel, true, null);
        // Awake calls OnEnable directly, so the card event listener is in place before Init runs.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand); //添加倒计时
    }
    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        List<GameObject> gameObjs = list.m_lstGameObj;
        m_RewardView = gameObjs[0].GetComponent<UIScrollView>();
        m_RewardGrid = gameObjs[1].GetComponent<UIGrid>();
        m_Reward = gameObjs[2];
        // Besides the scroll view, grid and template, this panel expects a fourth object for the
        // tips popup and a fourth label for the money.
        m_cardTipsPanel = gameObjs[3];
        
        List<UILabel> labels = list.m_lstLabel;
        m_currentTimeConsumeLabel = labels[0];
        m_expLabel = labels[1];
        m_MoneyLable = labels[2];
        ExitLabel = labels[3];
        m_CSevalue = list.m_lstSprite[0];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitCardInfo, ShowCardTipsPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitCardInfo, ShowCardTipsPanel);
    }
    public void SetLeftEffect()
    {
    }

    public override void Update()
    {
        if (m_bIsOnShowJingHuaCount)
        {
            // The sum is written as a plain number, without the formatting the other panels use.
            m_expLabel.text = m_jingHuaSum.ToString();
            m_bIsOnShowJingHuaCount = false;
        }
    }

    private void StartShowJingHuaCount(long nSum)
    {
        m_jingHuaSum = nSum;
        m_jingHuaCouter = 0;
        m_bIsOnShowJingHuaCount = true;
    }

    /// <summary>
    /// Receives the card id that a clicked CardReward fires, shows the tips popup with a pop
    /// animation and initialises it for that card.
    /// </summary>
    public void ShowCardTipsPanel(int nCardId)
    {

        m_cardTipsPanel.gameObject.SetActive(true);
        UIAnimationUtil.AddPopUIAnimation(2, m_cardTipsPanel.gameObject, false, null);
        CheckAndAddComp<CardTipsPanel>(m_cardTipsPanel, true, null).Init(nCardId, true);
    }

    //初始化界面
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd info = vObjMsg as GC_CopySceneEnd;
        if (info == null)
        {
            return;
        }
        m_CSevalue.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
        SetLeftEffect();
        m_parent = parent;
        // The countdown here runs at the same time as the reward reveal rather than after it.
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
        StringBuilder str = new StringBuilder();

        StartShowJingHuaCount(info.Exp);
        m_expLabel.text = info.Exp.ToString();
        

        if (info == null)
        {
            return;
        }
        m_RewardView.ResetPosition();
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(info));
    }

    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        // The scroll is reset to its origin before each reveal, so a second run starts from the
        // top.
        m_RewardView.transform.localPosition = new Vector3(0, 0);
        m_RewardView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            // Every fifth item from index 10 on scrolls the view up one 80-unit row and moves the
            // clip offset down by the same amount. Index 10 gives 80 and index 15 gives 160, so
            // the first two rows fill before any scrolling.
            if (i % 5 == 0 && i >= 10)
            {
                m_RewardView.transform.localPosition = new Vector3(0, (i / 5 - 1) * 80, 0);
                m_RewardView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -(i / 5 - 1) * 80);
            }
            GameObject itemGo = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_Reward);
            // Count and id share index i, so the count list must be at least as long as the id
            // list.
            CheckAndAddComp<CardReward>(itemGo, true, null).Init(vMsg.RewardItemId[i], vMsg.RewardItemCount[i]);
            GameObject ef = itemGo.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", ef.gameObject, EffectLoadTask.Type.ParticleSystem, "BG_UI_baoxiang_01", 5000, null);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
            m_RewardGrid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }

    #region ICountDown Impl
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));

    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    #endregion

    public override void MaskOnClck()
    {
        CG_OptOnCSEnd playerDeathMsg = new CG_OptOnCSEnd();
        // The team leader sends request 3 and any other player sends 0. Pending movement is then
        // cancelled and the parent closes.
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
