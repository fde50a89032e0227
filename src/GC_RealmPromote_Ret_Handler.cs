/*
 * Execute accepts a message and returns without reading it.
 */
using Garrevex;

public class GC_RealmPromote_Ret_Handler
{
    public static void Execute(object msg)
    {
    }
}
