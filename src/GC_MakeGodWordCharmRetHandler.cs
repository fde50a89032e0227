using Garrevex;

/// <summary>
/// 制作神言符返回（无字段）: the charm was made; the book panel redraws the vitality it cost.
/// </summary>
public class GC_MakeGodWordCharmRetHandler
{
    public static void Execute(object msg)
    {
        GC_MakeGodWordCharmRet vMsg = msg as GC_MakeGodWordCharmRet;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGodWordCharm);
    }
}
