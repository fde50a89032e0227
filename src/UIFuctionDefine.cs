/// <summary>
/// Panel ids (rows of the UI info table) that the star soul page opens; kept apart from the other id holders,
/// from 15001 on: the swallow window is the one UIManager registers as TipEquipTunShi.
/// </summary>
public enum UIFuctionDefine
{
    UIFUNCTION_STARSOUL_TUNSHI = 15001,
    UIFUNCTION_PrivilegeState = 15002,
}
