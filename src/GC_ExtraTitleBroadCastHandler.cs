/*
 * Execute ignores its message, so this broadcast has no client-side effect.
 */
using Garrevex;

public class GC_ExtraTitleBroadCastHandler
{
    public static void Execute(object msg)
    {
    }
}
