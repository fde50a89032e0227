using Garrevex;
using UnityEngine;

/// <summary>
/// One component slot (1-6) of the te zhi page (TeZhiUILogiccs): the te zhi equipped there, shown
/// with a TeZhiItemCtrl on "Item", or the "Empty" mark when none is. A click on a filled slot
/// keeps the item and its control in the player data (where TipTeZhiItem reads them) and opens
/// the te zhi tip for it.
/// </summary>
public class TeZhiItem : ComponentBase
{
    private TeZhiItemCtrl m_ItemCtrl;
    private GameObject m_Empty;
    private WELTATROTeZhiItem m_Data;
    private int m_nComponent;

    public int Component
    {
        get { return m_nComponent; }
    }

    public override void Awake()
    {
        Transform trans = transform.Find("Item");
        if (trans != null)
        {
            m_ItemCtrl = CheckAndAddComp<TeZhiItemCtrl>(trans.gameObject);
        }
        trans = transform.Find("Empty");
        m_Empty = trans != null ? trans.gameObject : null;
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    /// <summary>Shows the te zhi equipped in the component (null for an empty slot).</summary>
    public void InitItem(WELTATROTeZhiItem data, int nComponent)
    {
        m_Data = data;
        m_nComponent = nComponent;
        bool bHas = data != null && data.Id > 0;
        UIChecker.SetActive(m_Empty, !bHas);
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.gameObject.SetActive(bHas);
            if (bHas)
            {
                m_ItemCtrl.ChangeItem(data.Id);
            }
        }
    }

    private void OnItemClick(GameObject go)
    {
        if (m_Data == null || m_Data.Id <= 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.PlayerDataPool.TeZhiItem = m_Data;
        GameManager.gameManager.PlayerDataPool.TeZhiItemCtrl = m_ItemCtrl;
        int nItemId = m_Data.Id;
        Vector3 pos = transform.position;
        UIManager.ShowUI(UIInfo.TipTeZhiItem, (bSuccess, param) =>
        {
            if (!bSuccess)
            {
                return;
            }
            GameObject tipGo = UIManager.GetUIByUIInfo(UIInfo.TipTeZhiItem);
            TipTeZhiItem tip = tipGo != null ? ComponentFactory.Inst.GetComponent<TipTeZhiItem>(tipGo) : null;
            if (tip != null)
            {
                tip.Init(nItemId, pos, false);
            }
        });
    }
}
