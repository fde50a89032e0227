/// <summary>
/// Marriage helpers for the marriage panels; the marriage state itself lives in PlayerData
/// (partner name, guid, school ...).
/// </summary>
public class MarryManager
{
    // School (MenPai) of the player's partner, as PlayerData holds it.
    public int GetParnetMenPai()
    {
        return GameManager.gameManager.PlayerDataPool.PartnerMenPai;
    }
}
