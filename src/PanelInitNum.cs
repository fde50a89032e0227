using Garrevex;

/// <summary>
/// Bases of the cached UI info that opens the mount window on a page: the mount window reads
/// info / 10000 as the EMyPetBtnState button, (info / 10) % 1000 as the soul stone id and info % 10
/// as the tab.
/// </summary>
public enum PanelInitNum
{
    PET_SOUL_STONE = (int)EMyPetBtnState.FIRST_BTN * 10000,
    PET_SKILL = (int)EMyPetBtnState.SKILL_BTN * 10000,
}
