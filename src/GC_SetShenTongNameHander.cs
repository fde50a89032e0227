/*
 * Forwards the new name string from the message to listeners through Event_ChangeShenTongName.
 */
using Garrevex;
using UnityEngine;

public class GC_SetShenTongNameHander
{
	public static void Execute(object msg)
	{
		GC_SetShenTongName magic = msg as GC_SetShenTongName;
		if (magic == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<string>(EEventType.Event_ChangeShenTongName, magic.name, null);
	}
}
