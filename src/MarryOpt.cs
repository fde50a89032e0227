/// <summary>
/// Answers to a marriage request (CG_RequestMarry_Ret.RetType).
/// </summary>
public enum MarryOpt
{
    /// <summary>The request timed out before an answer.</summary>
    EFubenTimeOut = 0,
}
