using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

/// <summary>
/// Numeric keypad of the shop and exchange dialogs. It keeps no number itself: each key sends its
/// digit, the back key and the submit key as events with the keypad's type, and the dialog that
/// owns the keypad (the one listening for that type) builds, clamps and shows the number and hides
/// the keypad on submit.
/// </summary>
public class ShopKeyBoardUI : ComponentBase
{
    public EKeyBoardType keyBoardType = EKeyBoardType.Type_ChangeToMoney;

    /// <summary>
    /// Button slots: 0-8 are the keys 1-9, 9 is the key 0, 10 is back, 11 is submit.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        for (int i = 0; i < 10; i++)
        {
            int nNum = (i + 1) % 10;
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(delegate { OnNumBtnClick(nNum); }));
        }
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnBackBtnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnSubmitBtnClick));
    }

    private void OnNumBtnClick(int nNum)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CEventManager.Instance.FireEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, nNum, keyBoardType);
    }

    private void OnBackBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CEventManager.Instance.FireEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, keyBoardType);
    }

    private void OnSubmitBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CEventManager.Instance.FireEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, keyBoardType);
    }
}
