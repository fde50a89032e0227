/*
 * Pools the effect objects found under the "List" child. Each Event_UpdateBagEffectQueue event
 * queues one pending request. CreateEffect starts an effect only when there is both a pending
 * request and a free object. A finished effect comes back through RecycleItemFly, which frees it
 * and tries the next request, so requests beyond the pool size wait instead of being dropped.
 */
using System.Collections.Generic;
using UnityEngine;

public class BagEffectLogic : ComponentBase
{
	private List<BagEffect> ItemFlyList;
	private Queue<BagEffect> m_AvailableItemFlyList;
	private Queue<int> m_CacheBagEffect = new Queue<int>();
	public override void Awake ()
	{
		ItemFlyList = new List<BagEffect>();

		Transform List = transform.Find("List");
		for(int i = 0; i < List.childCount; i++)
		{
			GameObject itemFly = List.GetChild(i).gameObject;
			BagEffect itemComp = this.CheckAndAddComp<BagEffect>(itemFly);
			ItemFlyList.Add(itemComp);
		}
		m_AvailableItemFlyList = new Queue<BagEffect>();
		m_CacheBagEffect = new Queue<int>();
		
		for (int i = 0; i < ItemFlyList.Count; i++)
		{
			m_AvailableItemFlyList.Enqueue(ItemFlyList[i]);
		}
		
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBagEffectQueue, AddEffect);
		
		CreateEffect();
	}

	public override void OnDestroy()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBagEffectQueue, AddEffect);
	}

	private void AddEffect()
	{
		m_CacheBagEffect.Enqueue(1);
		CreateEffect();
	}

	private void CreateEffect()
	{
		// Each call starts at most one effect. For example, with three requests and one free
		// object, the other two start one at a time as each effect is recycled.
		if (m_CacheBagEffect != null && m_CacheBagEffect.Count > 0 && m_AvailableItemFlyList.Count > 0)
		{
			int nItemId = m_CacheBagEffect.Dequeue();
			BagEffect effect = m_AvailableItemFlyList.Dequeue();
			effect.InitEffect(this);
		}
	}
	
	public void RecycleItemFly(BagEffect vObj)
    {
        vObj.gameObject.SetActive(false);
        m_AvailableItemFlyList.Enqueue(vObj);
        CreateEffect();
    }
}
