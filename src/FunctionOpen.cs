/*
 * Toggles two inspector-set lists of objects by the player's function-open bit flags. Lock objects
 * stay visible while their function is closed and are hidden once it opens; hide objects do the
 * opposite. Awake runs the check once, and CheckFunctionOpen can be called again to refresh both
 * lists.
 */
using System.Collections.Generic;
using Games;
using Garrevex;
using UnityEngine;

/// <summary>
/// 组件-功能开启 逻辑类
/// 在里面添加锁定和隐藏的物体
/// </summary>
public class FunctionOpen : ComponentBase
{
    #region Fileds

    /// <summary>
    /// Each lock object's name carries its function ID after the first underscore, e.g. Lock_12
    /// reads as 12.
    /// </summary>
    public List<GameObject> m_LockObjList;
    /// <summary>
    /// Each hide object needs a child named FunctionId whose UILabel text is the function ID.
    /// </summary>
    public List<GameObject> m_HideObjList;

    #endregion

    #region MonoBehaviour methods

    public override void Awake()
    {
        this.CheckFunctionOpen();
    }

    public override void OnDestroy()
    {
        m_LockObjList = null;
        m_HideObjList = null;
    }
    #endregion

    #region Methods

    /// <summary>
    /// 检查功能状态  并改变状态
    /// </summary>
    public void CheckFunctionOpen()
    {
        this.CheckFunctionOpen_Lock();
        this.CheckFunctionOpen_Hide();
    }

    private void CheckFunctionOpen_Hide()
    {
        if (m_HideObjList != null && m_HideObjList.Count > 0)
        {
            byte[] vFunctionList = GameManager.gameManager.PlayerDataPool.FunctionOpen;

            for (int i = 0; i < m_HideObjList.Count; i++)
            {
                var obj = m_HideObjList[i];

                if (obj == null)
                {
                    continue;
                }

                int funID = System.Convert.ToInt32(obj.transform.Find("FunctionId").GetComponent<UILabel>().text);

                Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(funID);

                // A missing table row logs an error and ends the whole pass, so the objects after
                // it keep their current state.
                if (vData == null)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 " + funID.ToString() + "的數據不存在");
                    return;
                }
                else
                {
                    // The bit is looked up by the table row's ID; SetActive is only called when
                    // the state actually differs.
                    if (!BitOperator.GetBitFlag(vFunctionList, vData.ID))
                    {
                        if (obj.activeSelf)
                            obj.SetActive(false);
                    }
                    else
                    {
                        if (!obj.activeSelf)
                            obj.SetActive(true);
                    }
                }
            }
        }
    }

    private void CheckFunctionOpen_Lock()
    {
        if (m_LockObjList != null && m_LockObjList.Count > 0)
        {
            byte[] vFunctionList = GameManager.gameManager.PlayerDataPool.FunctionOpen;

            for (int i = 0; i < m_LockObjList.Count; i++)
            {
                var obj = m_LockObjList[i];

                if (obj == null)
                {
                    continue;
                }

                int funID = System.Convert.ToInt32(obj.name.Split('_')[1]);

                Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(funID);

                if (vData == null)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 " + funID.ToString() + "的數據不存在");
                    return;
                }
                else
                {
                    if (!BitOperator.GetBitFlag(vFunctionList, vData.ID))
                    {
                        if (!obj.activeSelf)
                            obj.SetActive(true);
                    }
                    else
                    {
                        if (obj.activeSelf)
                            obj.SetActive(false);
                    }
                }
            }
        }
    }
    #endregion

    #region Button event methods

    /// <summary>
    /// Reads the ID from the clicked object's name the same way as the lock list and shows that
    /// function's locked tip.
    /// </summary>
    public void LockBtnOnClick(GameObject vObj)
    {
        int funID = System.Convert.ToInt32(vObj.name.Split('_')[1]);
        Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(funID);

        if (vData == null)
        {
            LogModule.ErrorLog("表 FunctionBase ID 為 " + funID.ToString() + "的數據不存在");
            return;
        }

        MessageTipManager.ShowTips(vData.LockedTipsID);
    }
    #endregion
}
