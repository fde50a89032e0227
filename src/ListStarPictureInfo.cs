/// <summary>
/// One star picture of a chapter, as CardGameData.GetStarPictureListByChapterId lists it: its ids,
/// name and table row, and what the owned cards allow (lighten, redraw, how many of the required
/// cards are owned).
/// </summary>
public class ListStarPictureInfo
{
    public int m_chapterId;
    public int m_starPictureId;
    public string m_name;
    public Garrevex.Tab_StarmapBase m_starPictureBase;

    // Number of different cards the star picture requires.
    public int GetMaxCardTypes()
    {
        if (m_starPictureBase == null)
        {
            return 0;
        }
        return m_starPictureBase.RequireNum;
    }

    // Number of the required cards of which at least one is owned.
    public int GetOwenedCardTypes()
    {
        if (m_starPictureBase == null)
        {
            return 0;
        }

        CardGameData cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        int nOwned = 0;
        for (int i = 0; i < m_starPictureBase.RequireNum && i < m_starPictureBase.RequireIDList.Count; i++)
        {
            if (cardGameData.GetCardCount(m_starPictureBase.RequireIDList[i]) > 0)
            {
                nOwned++;
            }
        }
        return nOwned;
    }

    // Not lit yet and every required card is owned.
    public bool IsCanLighten()
    {
        if (m_starPictureBase == null)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.CardGameData.IsLightened(m_starPictureId))
        {
            return false;
        }
        return GetOwenedCardTypes() >= GetMaxCardTypes();
    }

    // Already lit and every required card is owned again (a redraw consumes one of each).
    public bool IsCanRedraw()
    {
        if (m_starPictureBase == null)
        {
            return false;
        }
        if (!GameManager.gameManager.PlayerDataPool.CardGameData.IsLightened(m_starPictureId))
        {
            return false;
        }
        return GetOwenedCardTypes() >= GetMaxCardTypes();
    }
}
