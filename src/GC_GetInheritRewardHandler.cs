/// <summary>
/// Replaces the stored inherit data with the message's copy, then fires two events so the inherit
/// views and their entry state refresh.
/// </summary>
public class GC_GetInheritRewardHandler
{
	public static void Execute(object msg)
	{
		Garrevex.GC_GetInheritReward gC_GetInheritReward = msg as Garrevex.GC_GetInheritReward;
		if (gC_GetInheritReward == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.InheritData = gC_GetInheritReward.InheritData;
		CEventManager.Instance.FireEvent(EEventType.Event_TheInherit, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritEnterState, null);
	}
}
