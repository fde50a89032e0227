/// <summary>
/// Answers to a marriage request (CG_RequestMarry_Ret.RetType).
/// </summary>
public enum MarryOpt
{
    /// <summary>The request timed out before an answer.</summary>
    EFubenTimeOut = 0,
    /// <summary>The proposal is accepted (the proposal window's agree button).</summary>
    EAgree = 1,
    /// <summary>The proposal is refused (the proposal window's refuse button).</summary>
    ERefuse = 2,
}
