using UnityEngine;

/// <summary>
/// One row of a copy scene's stage panel: a text row (objective or tip, "LabelPanel" with its
/// "Title" and "Label") or an icon row ("IconPanel/Icon", the sprite named after the stage id
/// CopySceneId * 100 + stage). The panel stacks the rows by their heights (Getwide1, Getwide2).
/// </summary>
public class CopySceneStageItem : ComponentBase
{
    /// <summary>
    /// Text "-1" means the row carries no text; icon id -1 means no icon.
    /// </summary>
    private const string NoText = "-1";

    private GameObject m_LabelPanel;
    private UILabel m_Title;
    private UILabel m_Label;
    private GameObject m_IconPanel;
    private UISprite m_Icon;
    private GameObject m_RankAward;
    private bool m_bInited;

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_LabelPanel = transform.Find("LabelPanel").gameObject;
        m_Title = transform.Find("LabelPanel/Title").GetComponent<UILabel>();
        m_Label = transform.Find("LabelPanel/Label").GetComponent<UILabel>();
        m_IconPanel = transform.Find("IconPanel").gameObject;
        m_Icon = transform.Find("IconPanel/Icon").GetComponent<UISprite>();
        m_RankAward = transform.Find("RankAward").gameObject;
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// nTitleType 0 is the objective row, whose title shows; 1 is a tip row, text only; -1 an
    /// icon row.
    /// </summary>
    public void InitCopySceneStage(string strText, int nIconId, int nTitleType)
    {
        InitInspector();
        bool bText = !string.IsNullOrEmpty(strText) && strText != NoText;
        m_LabelPanel.SetActive(bText);
        if (bText)
        {
            m_Label.text = strText;
            m_Title.gameObject.SetActive(nTitleType == 0);
        }
        m_IconPanel.SetActive(nIconId != -1);
        if (nIconId != -1)
        {
            m_Icon.spriteName = nIconId.ToString();
        }
        m_RankAward.SetActive(false);
    }

    /// <summary>
    /// Marks the row as the TianDaoShengYuan ranking row (its rank-award hint shows).
    /// </summary>
    public void InitTianDaoShengYuan()
    {
        InitInspector();
        m_RankAward.SetActive(true);
    }

    /// <summary>
    /// Height of the text row, 0 when it shows no text.
    /// </summary>
    public int Getwide1()
    {
        InitInspector();
        if (!m_LabelPanel.activeSelf)
        {
            return 0;
        }
        return (int)m_Label.localSize.y;
    }

    /// <summary>
    /// Height of the icon row, 0 when it shows no icon.
    /// </summary>
    public int Getwide2()
    {
        InitInspector();
        if (!m_IconPanel.activeSelf)
        {
            return 0;
        }
        return m_Icon.height;
    }
}
