/*
 * Drives one tab cell, which has a pair of buttons for the unselected and selected look, both with
 * the same label, plus a red point and a lock sprite. The panel sets all of these through
 * properties.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神器人驻 --右侧标签 cell预设
/// </summary>
public class ShenQiRenZhuRightTabItem : ComponentBase
{
    private GameObject unactiveBtn;
    private GameObject activeBtn;
    private GameObject redPoint;
    private GameObject lockSprite;
    private UILabel unactiveLabel;
    private UILabel activeLabel;

    /// <summary>
    /// After looking up its widgets, Awake calls OnEnable itself.
    /// </summary>
    public override void Awake()
    {
        var attributeList = GetAttrList();
        this.unactiveBtn = attributeList.m_lstGameObj[0];
        this.activeBtn = attributeList.m_lstGameObj[1];
        this.redPoint = attributeList.m_lstGameObj[2];
        this.lockSprite = attributeList.m_lstGameObj[3];
        this.unactiveLabel = attributeList.m_lstLabel[0];
        this.activeLabel = attributeList.m_lstLabel[1];

        this.OnEnable();
    }

    /// <summary>
    /// Clears earlier click handlers first, so only the newest callback runs. Only the unselected
    /// button gets a callback.
    /// </summary>
    public void SetCallback(EventDelegate.Callback cb)
    {
        this.unactiveBtn.GetComponent<ProUIButton>().onClick.Clear();
        this.unactiveBtn.GetComponent<ProUIButton>().onClick.Add(new EventDelegate(cb));
    }

    public string TagLabel
    {
        get
        {
            return this.unactiveLabel.text;
        }
        set
        {
            this.unactiveLabel.text = value;
            this.activeLabel.text = value;
        }
    }

    /// <summary>
    /// The selected and unselected buttons are always set to opposite states; the getter reads the
    /// selected one.
    /// </summary>
    public bool Active
    {
        get
        {
            return this.activeBtn.activeSelf;
        }
        set
        {
            this.activeBtn.SetActive(value);
            this.unactiveBtn.SetActive(!value);
        }
    }

    public bool Lock
    {
        get
        {
            return this.lockSprite.activeSelf;
        }
        set
        {
            this.lockSprite.SetActive(value);
        }
    }

    public bool RedPoint
    {
        get
        {
            return this.redPoint.activeSelf;
        }
        set
        {
            this.redPoint.SetActive(value);
        }
    }
}
