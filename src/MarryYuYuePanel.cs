/*
 * Draws the booking list as one text block: Awake finds the label, registers this panel as
 * Instance and draws once, and UpdateYuYueList can be called again through Instance to redraw from
 * PlayerData.
 */
using System.Text;
using UnityEngine;
using Garrevex;

/// <summary>
/// Wedding booking window (MarryYuYue). Lists the booked weddings that GC_UpdateYuYueList_Ret puts
/// into PlayerData.MarryYuYueList: the couple and the booking stage, one line a booking.
/// </summary>
public class MarryYuYuePanel : ComponentBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy only while it still points at this panel, so a newer
    /// panel's reference survives an older panel's destruction.
    /// </summary>
    public static MarryYuYuePanel Instance;

    private UILabel m_YuYueListLabel;

    public override void Awake()
    {
        Instance = this;
        Transform listTrans = transform.Find("YuYueList");
        if (listTrans != null)
        {
            m_YuYueListLabel = listTrans.GetComponent<UILabel>();
        }
        UpdateYuYueList();
    }

    public override void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void UpdateYuYueList()
    {
        // Without a YuYueList child the label stays null and nothing is drawn.
        if (m_YuYueListLabel == null)
        {
            return;
        }
        StringBuilder sb = new StringBuilder();
        foreach (WELTATROMarryInfo info in GameManager.gameManager.PlayerDataPool.MarryYuYueList)
        {
            string name1 = info.XinRen_1 != null ? info.XinRen_1.Name : string.Empty;
            string name2 = info.XinRen_2 != null ? info.XinRen_2.Name : string.Empty;
            // The newline goes only between entries, so two bookings give "A & B <stage>\nC & D
            // <stage>" with no trailing break.
            if (sb.Length > 0)
            {
                sb.Append('\n');
            }
            sb.Append(name1).Append(" & ").Append(name2).Append(' ').Append(info.Stage);
        }
        m_YuYueListLabel.text = sb.ToString();
    }
}
