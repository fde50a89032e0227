/*
 * Shows a world-boss first-kill prompt, one boss at a time. Ids from
 * Event_InitBossFirstKillLikeOpen are collected in m_ListBossId, and Init fills the portrait,
 * name, first killer and an optional countdown from tables and WorldBossData. Update ticks the
 * countdown once per change of the server clock's second. When the countdown runs out, or the
 * timeout event fires, LimitActivityTimeOutReset drops the current id and shows the next one, or
 * hides the prompt when none remain. The like button sends the current id to the server, and
 * chat-button events shift the prompt vertically.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

class BossFirstKillLike : ComponentBase
{
    private GameObject m_ActivityObj;

    private GrayUITexture m_BossTex;
    private UILabel m_NameLabel;
    private UILabel m_DescLabel;
    private UILabel m_TimeLabel;
    /// <summary>
    /// Ids waiting to be shown, in arrival order; the id on screen stays in this list until
    /// LimitActivityTimeOutReset removes it.
    /// </summary>
    private List<int> m_ListBossId;
    private DateTime vNowTime;
    private int nNowTime;

    /// <summary>
    /// A value of -1 means no current boss. For m_CountDownSeconds, -1 means no countdown is
    /// running. m_nLastSecond holds the last server second seen, so the countdown steps only when
    /// that value changes.
    /// </summary>
    private int m_CurId = -1;
    private int m_CountDownSeconds = -1;
    private int m_nLastSecond = -1;
    
    //---------------------------------------------------------
    #region UnityFunc
    public override void Awake()
    {
        m_ListBossId = new List<int>();
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList t_AttrList = GetAttrList();
        List<GameObject> m_listObj = t_AttrList.m_lstGameObj;
        // These indexes pick entries from the AttributeList on the prefab: game object 4, labels 0
        // to 2 and button 5. Reordering that list changes what is bound here.
        m_BossTex = m_listObj[4].GetComponent<GrayUITexture>();

        List<UILabel> m_listLabel = t_AttrList.m_lstLabel;
        m_NameLabel = m_listLabel[0];
        m_DescLabel = m_listLabel[1];
        m_TimeLabel = m_listLabel[2];
        
        t_AttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(LikeBtnOnClick));
        
        m_ActivityObj = transform.Find("BossFirstKill").gameObject;
    }
    
    public override void Update()
    {
        if (m_CountDownSeconds >=0)
        {
            vNowTime = Garrevex.TimeCheckHelp.GetCurServerDateTime();
            // The step happens once per change of the seconds field, not once per frame. Starting
            // from 10, the label shows "(10s)" down to "(0s)" over eleven second changes; the
            // count then reaches -1 and the reset runs.
            if (m_nLastSecond != vNowTime.Second)
            {
                m_nLastSecond = vNowTime.Second;
                //将数字型转换成字符串
                StringBuilder t_Builder = MyStrBuilder.Get();
                t_Builder.Append("(");
                t_Builder.Append(m_CountDownSeconds);
                t_Builder.Append("s)");
                var t_strTimeLeft = t_Builder.ToString();
                MyStrBuilder.Recycle(t_Builder);
                m_TimeLabel.text = t_strTimeLeft;
                m_CountDownSeconds--;
                if (m_CountDownSeconds < 0)
                {
                    LimitActivityTimeOutReset();
                }
            }
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitBossFirstKillLikeOpen, InitLimitActivityOpen);
        CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitBossFirstKillLikeTimeOut, LimitActivityTimeOutReset);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitBossFirstKillLikeOpen, InitLimitActivityOpen);
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitBossFirstKillLikeTimeOut, LimitActivityTimeOutReset);
    }

    #endregion

    private WorldBossData BossData
    {
        // Read from the player data pool on every access, so it always reflects the latest data.
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_ActivityObj = null;
    }

    private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
    {
        // Chat-button toggles move the prompt 120 units and limit-activity toggles move it 105.
        // Every other type, including boss welfare, leaves it in place. An open followed by a
        // close cancels out.
        switch (eType)
        {
            case EMainChatBtnOpt.Opt_MainChatBtn:
            if (bIsOpen)
            {
                m_ActivityObj.transform.localPosition += new Vector3(0, 0 + 120, 0);
            }
            else
            {
                m_ActivityObj.transform.localPosition -= new Vector3(0, 0 + 120, 0);
            }
            break;
            case EMainChatBtnOpt.Pot_LimitActivity:
            if (bIsOpen)
            {
                m_ActivityObj.transform.localPosition += new Vector3(0, 0 + 105, 0);
            }
            else
            {
                m_ActivityObj.transform.localPosition -= new Vector3(0, 0 + 105, 0);
            }
            break;
        }
    }

    public void InitLimitActivityOpen(int nId)
    {
        // Duplicate ids are not added twice. While a prompt is visible, a new id only waits in the
        // list; Init runs only when nothing is showing.
        if (m_ListBossId!=null && !m_ListBossId.Contains(nId))
        {
            m_ListBossId.Add(nId);
        }
        if (m_ActivityObj.activeSelf)
        {
            return;
        }
        Init(nId);
    }
    
    private void Init(int nId)
    {
        // m_CurId is set before the table checks. If a lookup fails while a prompt is showing, the id
        // is dropped and the queue moves on; otherwise the prompt stays hidden while the id remains listed.
        m_CurId = nId;
        Tab_WorldBoss t_BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if(t_BossData == null)
        {
            LimitActivityTimeOutReset();
            return;
        }
        // The world-boss row's Param is used as the id of the boss's base-attribute row, and that
        // row supplies the model id, name and level.
        Tab_RoleBaseAttr t_boss = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(t_BossData.Param);
        if (t_boss == null)
        {
            LimitActivityTimeOutReset();
            return;
        }
        Tab_CharModel t_CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(t_boss.CharModelID);
        // When the model row is missing, or has no usable HeadPic, no load is queued and m_BossTex
        // keeps whatever texture it had before.
        if (t_CharModel != null)
        {
            if (!string.IsNullOrEmpty(t_CharModel.HeadPic) && !t_CharModel.HeadPic.Contains("Nil"))
            {
                // The portrait path is "Texture/BossIcon/" plus HeadPic. It is queued as a load
                // task that targets m_BossTex.
                string strPatch = "Texture/BossIcon/" + t_CharModel.HeadPic;
                TexutrueLoadTask t_LoadTask = new TexutrueLoadTask(strPatch, m_BossTex);
                GameManager.gameManager.ABManager.AddLoadTask(t_LoadTask);
            }
            else
            {
                LogModule.ErrorLog("表 Tab_CharModel ID 為 " + t_boss.CharModelID + " 的數據沒有給BOSS配置頭像！請找相關策劃！");
            }
        }
        
        m_NameLabel.text = StrDictionary.GetClientDictionaryString(30001502, t_boss.Name, t_boss.Level);

        WELTATROBossFirstKillInfo vInfo = BossData.GetBossFirstKillInfo(nId);
        // If no killer is listed, the label is cleared.
        if (vInfo.KillUsers != null && vInfo.KillUsers.Count >= 1)
        {
            m_DescLabel.text = StrDictionary.GetClientDictionaryString(30001501, vInfo.KillUsers[0].UserName);
        }
        else
        {
            m_DescLabel.text = string.Empty;
        }
        Tab_WorldBossLike LikeData = DataInstance<Tab_WorldBossLike>.Instance.GetDataById(nId);
        // A table value of -1 means no countdown: the time label is hidden and Update stays idle.
        if (LikeData.CountDownSeconds != -1)
        {
            m_CountDownSeconds = LikeData.CountDownSeconds;
            m_TimeLabel.gameObject.SetActive(true);
        }
        else
        {
            m_CountDownSeconds = -1;
            m_TimeLabel.gameObject.SetActive(false);
        }
        // This runs even when the model lookup found nothing.
        m_ActivityObj.SetActive(true);
    }

    public void LimitActivityTimeOutReset()
    {
        // Removing m_CurId and then calling Init on the head of the list is what walks the queue.
        // For example, with [7, 9] and 7 showing, a reset shows 9; a second reset empties the list
        // and hides the prompt.
        if (m_ActivityObj.activeSelf)
        {
            if (m_ListBossId!=null && m_ListBossId.Contains(m_CurId))
            {
                m_ListBossId.Remove(m_CurId);
                m_CurId = -1;
                m_CountDownSeconds = -1;
            }
            if (m_ListBossId != null && m_ListBossId.Count>0)
            {
                // Init can call back into this method when a table lookup fails. Because the
                // prompt is still active at that point, that id is removed and the next one is
                // tried.
                Init(m_ListBossId[0]);   
            }
            else
            {
                m_CurId = -1;
                m_CountDownSeconds = -1;
                m_ActivityObj.SetActive(false);
            }
        }
    }
    public void LikeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_button);
        CG_BossFirstKillLike_Ask vNetMessage = new CG_BossFirstKillLike_Ask();
        // This sends whatever m_CurId holds, which is -1 when no prompt is current.
        vNetMessage.BossId = m_CurId; 
        NetworkSystem.Instance.SendMessage(vNetMessage);                         //发送获取当前状态信息
    }
}
