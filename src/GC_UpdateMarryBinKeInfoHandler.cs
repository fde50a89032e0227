using Garrevex;

/// <summary>
/// 婚礼宾客信息有变化
/// </summary>
public class GC_UpdateMarryBinKeInfoHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateMarryBinKeInfo vMsg = msg as GC_UpdateMarryBinKeInfo;
        if (vMsg == null)
        {
            return;
        }
        // The guest and applicant lists themselves come with the marry info; this tells the
        // guest management panel (BinKeGuanLi) which change happened so it reloads them.
        if (BinKeGuanLi.Instance != null)
        {
            BinKeGuanLi.Instance.OnBinKeInfoChange(vMsg.Ret_Type);
        }
    }
}
