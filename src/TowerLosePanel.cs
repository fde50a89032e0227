/*
 * Shows the tower trial failure screen. Awake binds three labels and wires the return and continue
 * buttons. Init accepts only a GC_CopySceneEnd, may queue a rune unlock check and starts the
 * parent's countdown. Each countdown tick relabels the return button, and the countdown's end acts
 * as a return click. Both buttons close through the parent's ClosePanelByLose.
 */
using System.Text;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;

/// <summary>
/// 试炼塔失败界面
/// </summary>
public class TowerLosePanel:CopyEndBasePanel
{
    public UILabel m_contentLabel;
    public UILabel m_returnBtnLabel;
    public UILabel m_continueBtnLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList AL = GetAttrList();
        m_contentLabel = AL.m_lstGameObj[0].GetComponent<UILabel>();
        m_returnBtnLabel = AL.m_lstGameObj[1].GetComponent<UILabel>();
        m_continueBtnLabel = AL.m_lstGameObj[2].GetComponent<UILabel>();
        // Slots 3 and 4 must hold UIButton components; otherwise Awake throws when it adds the
        // handlers.
        AL.m_lstGameObj[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(ReturnBtnOnClick));
        AL.m_lstGameObj[4].GetComponent<UIButton>().onClick.Add(new EventDelegate(ContinueChallengeBtnOnClick));
    }

    /// <summary>
    /// 重写父类初始化
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // Any other message type returns before m_parent is set, so no countdown starts.
        if (!(vObjMsg is GC_CopySceneEnd))
        {
            return;
        }
        m_parent = parent;

        // The unlock check is pushed only when the pool's CurTowerId differs from the mission
        // data's current tower ID.
        if (GameManager.gameManager.PlayerDataPool.CurTowerId != GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId))
        {
            GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCheckUnLockFuWen();
        }

        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
    }


    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        StringBuilder sb = new StringBuilder();
        // Produces the dictionary text followed by the count in brackets, for example "<text>(5)".
        sb.Append(StrDictionary.GetClientDictionaryString(1667058)).Append("(").Append(counter).Append(")");
        this.m_returnBtnLabel.text = sb.ToString();       
    }

    /// <summary>
    /// 返回大厅按钮点击处理函数
    /// </summary>
    public void ReturnBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        ObjManager.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }

    /// <summary>
    /// 继续挑战按钮点击回掉函数
    /// </summary>
    public void ContinueChallengeBtnOnClick()
    {
        CG_RequestTower vMsg = new CG_RequestTower();
        // The request carries the fixed ID 9999 rather than a floor ID.
        vMsg.TowerId = 9999;
        NetworkSystem.Instance.SendMessage(vMsg);
        ClosePanel();
    }
    
    private void ClosePanel()
    {
        if (m_parent != null)
        {
            m_parent.ClosePanelByLose();
        }
    }

    public override void CountDownEnd()
    {
        //倒计时结束，直接返回大厅
        ReturnBtnOnClick();
    }

}
