using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "ZhuanZhiUI" window (转职: change job). It starts the window's parts for the stage in
/// progress (the row MenPai + processing level, as NewChangeJob reads it): the attribute gains
/// (ChangeJobReward3) and, from the skip button, the skip dialog (ChangeJobSkipDialog).
/// </summary>
public class ChangeJobLogic : ComponentBase
{
    private Tab_ChangeJobBase m_ChangeJobBase;
    private ChangeJobSkipDialog m_SkipDialog;

    public override void Awake()
    {
        // Slots: 0 the attribute gains, 1 the skip dialog, 2 the skip button.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        m_ChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(pool.AttrData.MenPai + pool.ProcessingChangeJobLevel);
        m_SkipDialog = CheckAndAddComp<ChangeJobSkipDialog>(lstGameObj[1]);
        m_SkipDialog.gameObject.SetActive(false);
        UIEventListener.Get(lstGameObj[2]).onClick = OnSkipBtnClick;
        CheckAndAddComp<ChangeJobReward3>(lstGameObj[0]).Init(m_ChangeJobBase);
    }

    private void OnSkipBtnClick(GameObject go)
    {
        m_SkipDialog.gameObject.SetActive(true);
        m_SkipDialog.Init(m_ChangeJobBase);
    }
}
