/*
 * Execute ignores its message, so blood tips sent by the server have no effect here.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
public class GC_ShowBloodTipsHandler
{
    public static void Execute(object msg)
    {
    }
}
