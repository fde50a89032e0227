/*
 * Builds the list of unopened heaven-sent red envelopes under a UIGrid, with one child per entry
 * that has status 0, all shown without paging. Init walks the player's AcRedbagDataList. It reuses
 * existing children by position or instantiates the item template, initialises each child's
 * AcRedBagBtnItem with its entry, and deactivates any leftover children. It also finds which child
 * holds the current envelope (CurAcRedbagData) and, when asked, hides that child. The grid's
 * transform is published through the static AcRedBagBtnListTrans, which InitInspector sets and
 * OnDestroy clears, so Init must run after Awake.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 天赐红包的列表
/// 当前不翻页，全部显示出来
/// </summary>
public class AcRedBagBtnList : ComponentBase
{
    private GameObject m_AcRedBagBtnItem;   //红奖券的挂载列表Item
    private UIGrid m_TableBtns;     //AcRedBagItem容器

    private int m_CurNewRBIndex;
    public static Transform AcRedBagBtnListTrans { get; private set; }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        ResetInspector();
    }

    /// <summary>
    /// 初始化红奖券列表
    /// </summary>
    public void Init(bool isHide)
    {
        // Counts entries without status 0 that come before the current envelope. Their count turns
        // the data-list index of the current envelope into its child position, because only
        // status-0 entries get a child.
        int mHarvestRBNum = 0;
        // -1 means the current envelope is not among the status-0 entries; SetNewRedBagState then
        // leaves every child as it is.
        m_CurNewRBIndex = -1;
        List<WELTATROTianCiHongFuData> mAcRedbagDataList = GameManager.gameManager.PlayerDataPool.AcRedBagData.AcRedbagDataList;
        if (mAcRedbagDataList==null || mAcRedbagDataList.Count < 0)
        {
            return;
        }
        WELTATROTianCiHongFuData curData = GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData;
        GameObject mAcRedBagBtn = null;
        int vValidIndex = 0;

        for (int i = 0; i < mAcRedbagDataList.Count; i++)
        {
            WELTATROTianCiHongFuData mData = mAcRedbagDataList[i];
            // A match needs the same package index and status 0; if several entries match, the
            // last one found wins.
            if(curData!=null&&mData!=null&&mData.GetRedPackageIndex==curData.GetRedPackageIndex && mData.RedPackageStatu==0)
            {
                m_CurNewRBIndex = i;
            }
            //添加新的或获取已经创建过的奖券按钮
            if (mData != null && mData.RedPackageStatu == 0)
            {
                if (m_TableBtns != null)
                {
                    // vValidIndex counts the status-0 entries placed so far, so it is also this
                    // entry's child position; e.g. the third status-0 entry reuses child 2 if it
                    // exists, otherwise a new child is added.
                    if (AcRedBagBtnListTrans.childCount > vValidIndex)
                    {
                        mAcRedBagBtn = AcRedBagBtnListTrans.GetChild(vValidIndex).gameObject;
                    }
                    else
                    {
                        mAcRedBagBtn = NGUITools.AddChild(m_TableBtns.gameObject, m_AcRedBagBtnItem);
                    }


                }
                if (mAcRedBagBtn != null)
                {
                    CheckAndAddComp<AcRedBagBtnItem>(mAcRedBagBtn).Init(mData);
            
                    if (!mAcRedBagBtn.activeSelf)
                    {
                        mAcRedBagBtn.SetActive(true);
                    }
                }
                vValidIndex += 1;
            }
            if (m_CurNewRBIndex == -1 && (mData == null || mData.RedPackageStatu != 0))
            {
                mHarvestRBNum += 1;
            }
        }
        if (m_CurNewRBIndex != -1)
        {
            // Example: entries at index 0 and 1 do not have status 0 and the current one is at
            // index 3, so 3 - 2 = 1 is its child position. Entries after the current one are not
            // subtracted.
            m_CurNewRBIndex -= mHarvestRBNum;
        }
        //隐藏多余的天赐红包奖券
        if (m_TableBtns != null && vValidIndex < AcRedBagBtnListTrans.childCount)
        {
            // Children at vValidIndex and above have no status-0 entry in this pass, so they are
            // deactivated rather than destroyed and can be reused by a later Init.
            for (int i = vValidIndex; i < AcRedBagBtnListTrans.childCount; i++)
            {
                Transform mChild = AcRedBagBtnListTrans.GetChild(i);
                if (mChild != null && mChild.gameObject.activeSelf)
                {
                    mChild.gameObject.SetActive(false);
                }
            }
        }
        SetNewRedBagState(isHide);
    }

    private void InitInspector()
    {
        var lstGameObject = GetAttrList(). m_lstGameObj;
        m_TableBtns = lstGameObject[0].GetComponent<UIGrid>();
        m_AcRedBagBtnItem = lstGameObject[1];
        AcRedBagBtnListTrans = m_TableBtns.transform;
    }

    private void ResetInspector()
    {
        m_AcRedBagBtnItem = null;
        m_TableBtns = null;

        AcRedBagBtnListTrans = null;
    }

    //设置当前奖券的状态
    private void SetNewRedBagState(bool isHide)
    {
        // With isHide false the current envelope's child stays visible; with true it is
        // deactivated, provided the converted position is within the current child count.
        if (!isHide)
        {
            return;
        }
        if (m_TableBtns!=null && m_CurNewRBIndex != -1 && m_CurNewRBIndex < AcRedBagBtnListTrans.childCount)
        {
            Transform mChild = AcRedBagBtnListTrans.GetChild(m_CurNewRBIndex);
            if (mChild != null && mChild.gameObject.activeSelf)
            {
                mChild.gameObject.SetActive(false);
            }
        }
    }
}
