/*
 * Shows a job-change copy win from a GC_ChangeJobCopyEnd. Init starts the parent's countdown,
 * writes the fixed skill count and the time text, and picks an experience amount from fixed values
 * by the job-change level in progress. StarShowExp then flags that amount, and the next Update
 * writes it once. The countdown's end runs MaskOnClck, which sends the end-of-scene request and
 * closes the parent.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.LogicObj;
using Garrevex;

public class ChangeJobWinPanel : CopyEndBasePanel
{

    public UILabel m_currentTimeConsumeLabel;//  通关时间
    public UILabel ExitLabel;
    public UILabel m_SkillLabel;
    public UILabel m_ExpLabel;
    public GameObject m_ShowExp;
    private long m_vExp;
    private long m_nExp;
    private long m_fExp;
    private bool m_IsShowExp;

    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    private int SkillCount = 7;
    private int Exp1 = 20056621;
    private int Exp2 = 563018452;
    /// <summary>
    /// This value exceeds the int range, so it is held in a long.
    /// </summary>
    private long Exp3 = 4647596096;
    
    public override void Awake()
    {
        SetAttributes();
        CreateUpdateTimer(UpdateTimerType.OneThousand); //添加倒计时
    }

    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        List<GameObject> gameObjs = list.m_lstGameObj;
        m_ShowExp = gameObjs[0];
        List<UILabel> labels = list.m_lstLabel;
        m_currentTimeConsumeLabel = labels[0];
        ExitLabel = labels[1];
        m_SkillLabel = labels[2];
        m_ExpLabel = labels[3];
    }
   //初始化界面
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_ChangeJobCopyEnd info = vObjMsg as GC_ChangeJobCopyEnd;
        if (info == null)
        {
            return;
        }
        
        // The skill label always shows the fixed count of 7, whatever the message holds.
        m_SkillLabel.text = SkillCount.ToString();
        m_parent = parent;
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }

        StringBuilder str = new StringBuilder();

        // The time is the raw value from the message followed by dictionary text 2003011.
        str.Append(info.Time).Append(StrDictionary.GetClientDictionaryString(2003011));

        m_currentTimeConsumeLabel.text = str.ToString();
        // Level 1 picks Exp1 and level 2 picks Exp2. Any other level, including 0, picks Exp3.
        if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 1)
        {
            m_vExp = Exp1;
        }
        else if (GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel == 2)
        {
            m_vExp = Exp2;
        }
        else
        {
            m_vExp = Exp3;
        }

        StarShowExp(m_vExp);
    }

    public override void Update()
    {
        if (m_IsShowExp)
        {
            // The amount is shown once in the first Update after StarShowExp, then the flag is
            // cleared.
            m_ExpLabel.text = Utils.GetExpString(m_nExp);
            m_IsShowExp = false;
        }
    }

    private void StarShowExp( long num)
    {
        m_nExp = num;
        m_fExp = 0;
        m_IsShowExp = true;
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
        // Request 3 comes from the team leader and 0 from any other player. Movement is cancelled
        // and the parent closes in both cases.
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
