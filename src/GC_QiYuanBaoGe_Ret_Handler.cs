/*
 * Stores the free end time only when it is positive, then shows UI 653 and requests the reward
 * animation from the open callback. The boolean tells listeners whether the UI had to be opened
 * (true) or was already open (false).
 */
using Garrevex;

public class GC_QiYuanBaoGe_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_QiYuanBaoGe_Ret vMsg = msg as GC_QiYuanBaoGe_Ret;
		if (vMsg == null)
		{
			return;
		}
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		if (vMsg.QiYuanBaoGeFreeEndTime > 0)
		{
			playerDataPool.QiYuanBaoGeFreeEndTime = vMsg.QiYuanBaoGeFreeEndTime;
		}
		if (UIManager.GetUIByUIInfo(653) == null)
		{
			UIManager.ShowUI(653, (UILoadTask.OnOpenUIDelegate)delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, vMsg, true);
			});
		}
		else
		{
			QiYuanBaoGeUILogic.m_isInAnim = false;
			UIManager.ShowUI(653, (UILoadTask.OnOpenUIDelegate)delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, vMsg, false);
			});
		}
	}
}
