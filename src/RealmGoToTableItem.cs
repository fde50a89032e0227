/*
 * A list entry whose click opens the UI identified by its integer Type through UIManager.ShowUI.
 */
using Garrevex;
using UnityEngine;

public class RealmGoToTableItem : ComponentBase
{
    public enum eType
    {
        SKILL_LEVEL_UP = 0,
        WING_LEVEL_UP,
        CARD_LIGHTEN,
        ROLE_LEVEL_UP
    }

    public int Type { get; set; }

    public void GoToBtnOnClick()
    {
        UIManager.ShowUI(Type, null);
    }
}
