/*
 * Execute ignores the recharge reply message, so it has no effect on the client here.
 */
using Garrevex;


public class GC_Recharge_RetHandler
{
    public static void Execute(object msg)
    {
    }
}
