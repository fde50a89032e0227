/*
 * Wraps one colour swatch. Awake looks up the child objects named Sprite, Select, Empty and Lock,
 * and the setters show, hide or tint them. The colour lives only on the sprite, so GetColor turns
 * the sprite's current colour back into an int through FittingTool. Id is a tag that the calling
 * panel assigns.
 */
using UnityEngine;

public class AvatarColorItem : ComponentBase
{
    private UISprite m_ColorItem;
    private UISprite m_Select;
    private Transform m_Empty;
    /// <summary>
    /// Stays -1 until a caller sets Id. The recommend panel stores a colour table id here, and the
    /// save popup stores a list index.
    /// </summary>
    private int m_Id = -1;
    private GameObject m_Lock;

    public override void Awake()
    {
        m_ColorItem = transform.Find("Sprite").GetComponent<UISprite>();
        m_Select = transform.Find("Select").GetComponent<UISprite>();
        m_Empty = transform.Find("Empty");
        m_Lock = transform.Find("Lock").gameObject;

        OnEnable();
    }

    public int Id
    {
        get
        {
            return m_Id;
        }
        set
        {
            m_Id = value;
        }
    }

    /// <summary>
    /// Shows the sprite again first, because SetEmpty may have hidden it. The Color overload below
    /// only tints and does not do this.
    /// </summary>
    public void SetColor(int nColor)
    {
        if (!m_ColorItem.gameObject.activeSelf)
        {
            m_ColorItem.gameObject.SetActive(true);
        }

        m_ColorItem.color = FittingTool.ConvetIntToColor(nColor);
    }

    public void HideLabel()
    {
        if (m_Empty != null && m_Empty && m_Empty.gameObject.activeSelf)
        {
            m_Empty.gameObject.SetActive(false);
        }
    }

    public void SetLock(bool bLock)
    {
        if (m_Lock)
        {
            m_Lock.SetActive(bLock);
        }
    }

    public void SetColor(Color vColor)
    {
        m_ColorItem.color = vColor;
    }

    public int GetColor()
    {
        return FittingTool.ConvertColorToInt(m_ColorItem.color);
    }

    /// <summary>
    /// Does nothing when there is no Empty child. In that case the sprite also stays visible.
    /// </summary>
    public void SetEmpty()
    {
        if (m_Empty)
        {
            m_Empty.gameObject.SetActive(true);
            m_ColorItem.gameObject.SetActive(false);
        }
    }

    public void SetSelect(bool bSelect)
    {
        if (m_Select)
        {
            m_Select.gameObject.SetActive(bSelect);
        }
    }
}
