/*
 * Toggles two child objects, an active marker and a got icon, calling SetActive only when the
 * state differs; InitInfo turns both off through the default arguments.
 */
using UnityEngine;
public class RacingShopAwardItemLogic
{
    private GameObject m_Active;
    private UIItemCtrl m_Item;
    private GameObject m_GetIcon;

    private void InitInfo()
    {
        SetActive();
        SetGetIcon();
    }

    private void SetActive(bool isActive = false)
    {
        if(m_Active.activeSelf != isActive)
        {
            m_Active.SetActive(isActive);
        }
    }
    private void SetGetIcon(bool isGet = false)
    { 
        if (m_GetIcon.activeSelf != isGet)
        {
            m_GetIcon.SetActive(isGet);
        }
    }

}
