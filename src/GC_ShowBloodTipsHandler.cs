using ActionSystem;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using GameCmd;
using WeldaNix.ClientClass;
public class GC_ShowBloodTipsHandler
{
    /// <summary>
    /// Has an empty body, so this message has no effect on the client.
    /// </summary>
    public static void Execute(object msg)
    {
    }
}
