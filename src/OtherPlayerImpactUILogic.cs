/*
 * Draws another player's impact icons from WELTATROImpactData records, keeping its own
 * ClientImpactInfo list apart from the local player's pool. Init replaces the list and AddImpact
 * updates or appends one entry; both sort by Tab_Impact.SortId before redrawing. DeleteImpact
 * removes an entry and redraws without sorting, since removal leaves the rest in order.
 * UpdateImpact turns grid children into icon sprites, creating new ones when there are too few and
 * hiding leftovers. InitAttr is called lazily from UpdateImpact rather than from Awake.
 */
using System.Collections.Generic;
using Games.ImpactModle;
using Garrevex;
using UnityEngine;

public class OtherPlayerImpactUILogic : ComponentBase
{
    /// <summary>
    /// Used as both width and height of each newly created icon sprite.
    /// </summary>
    private int Width = 16;

    private UIAtlas ImpactAtlas;
    private UIGrid ImpactList;
    private Transform ImpactListTr;

    private List<ClientImpactInfo> m_ImpactInfo = new List<ClientImpactInfo>();

    private AttributeList m_AttriList;

    private void InitAttr()
    {
        // m_AttriList doubles as the done flag, so the lookups run only on the first redraw.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            ImpactAtlas = m_AttriList.m_lstGameObj[0].GetComponent<UIAtlas>();
            ImpactList = m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();
            ImpactListTr = ImpactList.transform;
        }
    } 

    #region 数据获取

    private List<ClientImpactInfo> ImpactInfo
    {
        get { return m_ImpactInfo; }
    }

    #endregion

    #region 游戏逻辑共用方法
    

    public void Init(List<WELTATROImpactData> lstImpactInfo)
    {
        m_ImpactInfo.Clear();

        for (int i = 0; i < lstImpactInfo.Count; ++i)
        {
            ClientImpactInfo vClientImpactInfo = new ClientImpactInfo(lstImpactInfo[i]);
            m_ImpactInfo.Add(vClientImpactInfo);
        }

        ResetImpact();
    }

    public void AddImpact(WELTATROImpactData vImpactInfo)
    {
        bool bAdd = false;

        // An entry with the same ImpactId is refreshed in place, so adding an impact that is
        // already listed does not give it a second icon.
        for (int i = 0; i < m_ImpactInfo.Count; ++i)
        {
            if (m_ImpactInfo[i].ImpactId == vImpactInfo.ImpactId)
            {
                m_ImpactInfo[i].ResetImpactInfo(vImpactInfo);
                bAdd = true;

                break;
            }
        }

        if (!bAdd)
        {
            m_ImpactInfo.Add(new ClientImpactInfo(vImpactInfo));
        }
        
        ResetImpact();
    }

    public void DeleteImpact(int nImpactId)
    {
        // Only the first entry with a matching ID is removed.
        for (int i = 0; i < m_ImpactInfo.Count; ++i)
        {
            if (m_ImpactInfo[i].ImpactId == nImpactId)
            {
                m_ImpactInfo.RemoveAt(i);
                break;
            }
        }

        UpdateImpact();
    }

    private void ResetImpact()
    {
        SortList(ImpactInfo);
        UpdateImpact();
    }

    /// <summary>
    /// Exchange sort into ascending SortId; the list passed in is ImpactInfo itself, which the
    /// swaps below write to. For SortIds 3, 1, 2, the first pass gives 1, 3, 2 and the second gives
    /// 1, 2, 3. Swaps happen only when both entries have a Tab_Impact row, so an entry without one
    /// never moves from its index.
    /// </summary>
    private void SortList(List<ClientImpactInfo> lstImpact)
    {
        for (int i = 0; i < lstImpact.Count; ++i)
        {
            for (int j = i + 1; j < lstImpact.Count; ++j)
            {
                Tab_Impact tab_ImpactI = DataInstance<Tab_Impact>.Instance.GetDataById(lstImpact[i].ImpactId);
                if (null != tab_ImpactI)
                {
                    Tab_Impact tab_ImpactJ = DataInstance<Tab_Impact>.Instance.GetDataById(lstImpact[j].ImpactId);
                    if (null != tab_ImpactJ)
                    {
                        if (tab_ImpactJ.SortId < tab_ImpactI.SortId)
                        {
                            ClientImpactInfo tmpI = ImpactInfo[i];
                            ImpactInfo[i] = ImpactInfo[j];
                            ImpactInfo[j] = tmpI;
                        }
                    }
                }
            }
        }
    }

    private void UpdateImpact()
    {
        InitAttr();

        int nIndex = 0;
        // At most the first 12 list entries are drawn. An entry with no Tab_Impact row still uses
        // one of the 12 but takes no icon, so nIndex can trail i.
        for (int i = 0; i < 12; ++i)
        {
            if (i >= ImpactInfo.Count)
            {
                break;
            }

            Tab_Impact vData = DataInstance<Tab_Impact>.Instance.GetDataById(ImpactInfo[i].ImpactId);
            if (vData != null)
            {
                GameObject ItemObj = null;
                UISprite ItemSprite = null;
                if (nIndex < ImpactListTr.childCount)
                {
                    Transform tTrans = ImpactList.GetChild(nIndex);
                    if (tTrans != null)
                    {
                        ItemObj = tTrans.gameObject;
                    }
                }

                // When there are fewer children than icons, a bare GameObject is made and parented
                // below.
                if (ItemObj == null)
                {
                    ItemObj = new GameObject(vData.ImpactID.ToString());
                }

                ItemObj.SetActive(true);
                ItemObj.name = vData.ImpactID.ToString();
                ItemObj.transform.parent = ImpactListTr;
                ItemObj.transform.localPosition = Vector3.zero;
                ItemObj.transform.localRotation = Quaternion.identity;
                ItemObj.transform.localScale = Vector3.one;

                ItemSprite = ItemObj.GetComponent<UISprite>();
                // Size, depth and atlas are set only on a freshly added sprite; a reused child
                // keeps its own.
                if (ItemSprite == null)
                {
                    ItemSprite = ItemObj.AddComponent<UISprite>();
                    ItemSprite.width = Width;
                    ItemSprite.height = Width;
                    ItemSprite.depth = 10;
                    ItemSprite.atlas = ImpactAtlas;
                }

                UIManager.SetSkillIcon(ItemSprite, vData.BuffIcon);

                nIndex++;
            }
        }

        // Children past the last drawn icon are hidden rather than destroyed, so later redraws can
        // reuse them.
        for (int i = nIndex; i < ImpactListTr.childCount; ++i)
        {
            ImpactListTr.GetChild(i).gameObject.SetActive(false);
        }

        ImpactList.Reposition();
    }

    #endregion
}
