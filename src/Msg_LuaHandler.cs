using Garrevex;

/// <summary>
/// 发给lua脚本的事件
/// </summary>
public class Msg_LuaHandler
{
    public static void Execute(object msg)
    {
        Msg_Lua vMsg = msg as Msg_Lua;
        if (vMsg == null)
        {
            return;
        }
        // This client runs no lua script side, so the event has no receiver here; it is logged
        // so the parameters can be seen.
        LogModule.DebugLog("Msg_Lua " + vMsg.nParam1 + " " + vMsg.nParam2 + " " + vMsg.nParam3 + " " + vMsg.nParam4 + " " + vMsg.nParam5);
    }
}
