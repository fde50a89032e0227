/*
 * Popup that lists the colours stored in an AvatarPartUnit's ColorList and returns the chosen
 * index through a callback. Show stores the unit and callback, plays the pop animation and fills
 * the swatches. A swatch click moves the selection and records that swatch's Id, which here is a
 * list index, not a colour id. Two buttons only hide the popup, while the save button hides it and
 * then calls the delegate with the unit and the selected index.
 */
using UnityEngine;

public class AvatarSaveTipLogic : ComponentBase
{
    /// <summary>
    /// Starts at -1 and becomes 0 when InitColorButton fills a non-empty list. Show does not reset
    /// it, so with an empty list it keeps the value from an earlier Show, and OnSaveClick passes
    /// that on.
    /// </summary>
    private int m_nSelectIndex = -1;

    private UnityEngine.GameObject m_ColorContainer;
    private UnityEngine.Transform m_ColorContainerTr;

    private UILabel m_Content;

    private AvatarPartUnit m_AvatarPartUnit;
    private AvatarSaveTipLogic.AvatarTipDelegate m_AvatarTipDelegate;

    public void Show(AvatarPartUnit vPartUnit, AvatarSaveTipLogic.AvatarTipDelegate vAvatarTipDelegate)
    {
        m_AvatarPartUnit = vPartUnit;
        m_AvatarTipDelegate = vAvatarTipDelegate;

        UIAnimationUtil.AddPopUIAnimation(2, this.gameObject);
        InitColorButton(vPartUnit);
    }

    public override void Awake()
    {
        m_ColorContainer = this.transform.Find("Colors/Grid").gameObject;
        m_ColorContainerTr = m_ColorContainer.transform;

        m_Content = this.transform.Find("MsgContentTxt").GetComponent<UILabel>();

        AttributeList attrList = GetAttrList();
        // The first three buttons are wired by position: 0 and 1 close the popup, and 2 saves.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClose));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnSaveClick));

        for (int i = 0; i < m_ColorContainerTr.childCount; i++)
        {
            CheckAndAddComp<AvatarColorItem>(m_ColorContainerTr.GetChild(i).gameObject);
        }

        OnEnable();
    }

    void InitColorButton(AvatarPartUnit vPartUnit)
    {
        if (vPartUnit == null)
        {
            return;
        }

        // When the part has no skin-part row, the method returns before touching the text or any
        // swatch.
        string strName = string.Empty;
        Garrevex.Tab_PlayerSkinPart partItem = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinPart>.Instance.GetDataById(vPartUnit.PartId);
        if (partItem != null)
        {
            strName = partItem.Name;
            m_Content.text = StrDictionary.GetClientDictionaryString_WithNameSex(8801, strName);
        }
        else
        {
            return;
        }

        // Child i shows ColorList[i]. The grid must have at least as many children as the list,
        // because GetChild is called with each list index.
        for (int i = 0; i < vPartUnit.ColorList.Count; i++)
        {
            Garrevex.WELTATROAvatarPartColor item = vPartUnit.ColorList[i];
            AvatarColorItem comItem = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_ColorContainerTr.GetChild(i).gameObject);

            UIEventListener.Get(comItem.gameObject).onClick = OnColorClick;

            comItem.SetColor(item.Color);
            // Colours stored on the unit are never shown as locked.
            comItem.SetLock(false);

            comItem.HideLabel();
            // The list index is what OnColorClick stores and what the delegate receives.
            comItem.Id = i;

            if (i == 0)
            {
                m_nSelectIndex = 0;
                comItem.SetSelect(true);
            }
            else
            {
                comItem.SetSelect(false);
            }
        }
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }

    public void OnSaveClick()
    {
        this.gameObject.SetActive(false);

        if (m_AvatarTipDelegate != null)
        {
            m_AvatarTipDelegate(m_AvatarPartUnit, m_nSelectIndex);
        }
    }

    /// <summary>
    /// Clears the mark on every child before marking the clicked one, so exactly one swatch ends up
    /// selected when the clicked object has an AvatarColorItem.
    /// </summary>
    public void OnColorClick(GameObject go)
    {
        for (int i = 0; i < m_ColorContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_ColorContainerTr.GetChild(i).gameObject);
            item.SetSelect(false);
        }

        AvatarColorItem avatarColorItem = ComponentFactory.Inst.GetComponent<AvatarColorItem>(go);
        if (avatarColorItem != null)
        {
            m_nSelectIndex = avatarColorItem.Id;
            avatarColorItem.SetSelect(true);
        }
    }

    public delegate void AvatarTipDelegate(AvatarPartUnit vPartUnit, int nSelectIndex);
}
