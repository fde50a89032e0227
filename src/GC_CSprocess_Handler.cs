/*
 * Execute has an empty body, so every message routed here is ignored.
 */
using Garrevex;

public class GC_CSprocess_Handler
{
    public static void Execute(object msg)
    {

    }
}
