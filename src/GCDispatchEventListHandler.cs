using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Hands an NPC's script options and text to the open NPC dialogue, which lists the options;
/// isMain tells a top page from a sub-page.
/// </summary>
public class GCDispatchEventListHandler
{
    public static void Execute(object msg)
    {
        GC_DispatchEventList packet = msg as GC_DispatchEventList;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent<List<Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, packet.itemList, packet.isMain);
    }
}
