/*
 * Drives one reward slot: the constructor finds the HasGot, SquareItemBig and Effect children,
 * Init fills the item, sets the got mark and attaches the effect, and SetEffectState flashes that
 * effect for 1.6 seconds.
 */
using Games.Item;
using System.Collections;
using UnityEngine;

public class QianKunDuoBaoReward : ComponentBase
{
    GameObject hasGot;
    UIItemCtrl itemCtrl;

    GameObject effect;

    int m_BitNum = -1;

    int m_EffectVersion = 0;

    string effectName = "WSUIeffect/WS_UI_QKDB_01";

    public QianKunDuoBaoReward(GameObject obj)
    {
        hasGot = obj.transform.Find("HasGot").gameObject;
        itemCtrl = CheckAndAddComp<UIItemCtrl>(obj.transform.Find("SquareItemBig").gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11400);

        effect = obj.transform.Find("Effect").gameObject;
    }

    public void Init(int itemId, int itemCount, bool state)
    {
        var item = new CItem();
        item.ItemId = itemId;
        item.ItemCount = itemCount;
        itemCtrl.ChangeItem(item, m_BitNum);
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        UpdateState(state);

        EffectManager.Instance.CreateEffect(effectName, effect);
    }

    //state：是否已完成
    public void UpdateState(bool state)
    {
        hasGot.SetActive(state);
    }

    /// <summary>
    /// Each call bumps m_EffectVersion, so a StopEffect left from an earlier call sees a changed
    /// version and does nothing; only the latest call hides the effect. E.g. calls at 0 s and 1 s
    /// keep it on until 2.6 s.
    /// </summary>
    public void SetEffectState(bool state)
    {
        effect.SetActive(false);
        m_EffectVersion++;
        if (state)
        {
            effect.SetActive(true);
            AddAndProcessCoroutine(StopEffect());
        }
    }

    IEnumerator StopEffect()
    {
        int version = m_EffectVersion;
        yield return new WaitForSeconds(1.6f);

        if (effect && version == m_EffectVersion)
        {
            effect.SetActive(false);
        }
    }
}
