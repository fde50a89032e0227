/*
 * When the partner asks for a divorce, shows an OK/Cancel box with the partner's name; the button
 * chosen sends the answer back to the server.
 */
using Garrevex;

/// <summary>
/// 伴侣申请协议离婚：询问本人是否同意
/// </summary>
public class GC_RequestDivorceHandler
{
    public static void Execute(object msg)
    {
        GC_RequestDivorce_Ask vMsg = msg as GC_RequestDivorce_Ask;
        if (vMsg == null)
        {
            return;
        }
        // The answer goes back in CG_RequestDivorce_Ret: 1 agrees, 0 refuses.
        MessageBoxLogic.OpenOKCancelBox(GameManager.gameManager.PlayerDataPool.PartnerName, null, AgreeDivorce, RefuseDivorce);
    }

    private static void AgreeDivorce()
    {
        SendAnswer(1);
    }

    private static void RefuseDivorce()
    {
        SendAnswer(0);
    }

    /// <summary>
    /// Builds a new CG_RequestDivorce_Ret for each answer and sends it at once; nothing is recorded
    /// locally here.
    /// </summary>
    private static void SendAnswer(int nRetType)
    {
        CG_RequestDivorce_Ret vNetMsg = new CG_RequestDivorce_Ret();
        vNetMsg.Ret_Type = nRetType;
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }
}
