/*
 * Decides whether a new-function icon should refresh the activity menu. Ids not found in the
 * function table stop here. Function 522 always refreshes. Other rows refresh only when MFId is
 * within 400–799, the row is an activity with a new icon, and that mission flag is set. Both
 * checks may fire.
 */
using Garrevex;

public class GC_ShowNewIconHnadler
{
	public static void Execute(object msg)
	{
		GC_ShowNewIcon gc_ShowNewIcon = msg as GC_ShowNewIcon;
		if (gc_ShowNewIcon == null)
		{
			return;
		}
		Tab_FunctionBase dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(gc_ShowNewIcon.FunctionBaseId);
		if (dataById == null)
		{
			return;
		}
		if (dataById.ID == 522)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
		}
		if (dataById.MFId >= 400 && dataById.MFId <= 799 && dataById.IsShowNewIcon && dataById.IsActivity && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)dataById.MFId))
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
		}
	}
}
