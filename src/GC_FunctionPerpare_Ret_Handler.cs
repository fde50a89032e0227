/*
 * Asks FuncPerManager to re-check function readiness whenever this reply arrives.
 */
using Garrevex;

public class GC_FunctionPerpare_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_FunctionPerpare_Ret serverMsg = msg as GC_FunctionPerpare_Ret;
        if (serverMsg == null)
        {
            return;
        }

        GameManager.gameManager.FuncPerManager.CheckFuncPerpare();
    }
}
