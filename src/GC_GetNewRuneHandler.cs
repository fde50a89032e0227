using Garrevex;

/// <summary>
/// New runes reached the rune bag. AllList, when sent, is the whole bag; otherwise List is added to it.
/// A rune's id is its item id, so the gain tip is the item tip.
/// </summary>
public class GC_GetNewRuneHandler
{
    public static void Execute(object msg)
    {
        GC_GetNewRune vMsg = msg as GC_GetNewRune;
        if (vMsg == null)
        {
            return;
        }

        RuneData runeData = GameManager.gameManager.PlayerDataPool.RuneData;
        if (vMsg.AllList != null && vMsg.AllList.Count > 0)
        {
            runeData.RuneDataBag.Clear();
            runeData.RuneDataBag.AddRange(vMsg.AllList);
        }
        else if (vMsg.List != null)
        {
            runeData.RuneDataBag.AddRange(vMsg.List);
        }
        runeData.m_bSort = true;

        if (!vMsg.IsNoTip && vMsg.List != null)
        {
            for (int i = 0; i < vMsg.List.Count; i++)
            {
                MessageTipManager.ShowItemTips(vMsg.List[i].Id, 1);
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckShenWen();
    }
}
