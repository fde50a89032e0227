/*
 * Shows a loss result with no content but an exit countdown. Init ignores the message, stores the
 * parent and starts its countdown at once. Each tick rewrites the exit label, and the end of the
 * countdown runs MaskOnClck, which sends the end-of-scene request and closes the parent.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;

public class CardCopySceneLosePanel : CopyEndBasePanel
{

	public UILabel ExitLabel;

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

    #region ICountDown Impl
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));

    }

    #endregion

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        List<UILabel> labels = GetAttrList().m_lstLabel;
        // The first label in the attribute list must be the exit label.
        ExitLabel = labels[0];
    }
   //初始化界面
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
        SetLeftEffect();
        // With no parent, no countdown runs and only a direct mask click can close the panel.
        if(m_parent != null)
            m_parent.StartCountDown();
    }
    public override void CountDownEnd()
    {
        MaskOnClck();
    }
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd playerDeathMsg = new CG_OptOnCSEnd();
        // Request 3 comes from the team leader and 0 from any other player. Movement is cancelled
        // before the parent closes.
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
