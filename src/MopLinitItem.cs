/*
 * Shows one level-limit entry of a list, filled from either a Tab_CopySceneMoNengFeiXu row (Init)
 * or a Tab_XueShiBaoKu row (InitByCard), and locks it when the player's level is below that row's
 * limit. Awake must run before either Init call, because it binds the labels, objects and button
 * from the AttributeList by fixed indexes. A click picks its event pair by whichever row was set.
 * It fires a clear event, then an update event carrying that row's level limit, then marks this
 * entry selected.
 */
using UnityEngine;
using Garrevex;

public class MopLinitItem : ComponentBase
{
   private UILabel m_NumLabel;
   private UILabel m_LevelLabel;
   private GameObject m_Select;
   private GameObject m_Lock;
    private UILabel m_TitleLabel;
    private UISprite m_BgIcon;
    private GameObject m_DianFeng;

    private Tab_CopySceneMoNengFeiXu m_Data;
    private Tab_XueShiBaoKu m_CardData;

   AttributeList list;

     /// <summary>
     /// The indexes must match the AttributeList order on the prefab: objects 0–2, labels 0–2,
     /// sprite 0 and button 0. A shorter list throws here.
     /// </summary>
     public override void Awake()
    {
        list = GetAttrList();
        m_Select = list.m_lstGameObj[0];
        m_Lock = list.m_lstGameObj[1];
        m_DianFeng = list.m_lstGameObj[2];
        m_NumLabel = list.m_lstLabel[0];
        m_LevelLabel = list.m_lstLabel[1];
        m_TitleLabel = list.m_lstLabel[2];
        m_BgIcon = list.m_lstSprite[0];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(LimiItemBtnOnClick));

        OnEnable();
    }

    public void Init(int nIndex, Tab_CopySceneMoNengFeiXu vData)
    {
        m_Data = vData;
        // The pre-increment turns the zero-based index into the shown number, so index 0 shows
        // "1".
        m_NumLabel.text = (++nIndex).ToString();
        m_LevelLabel.text = vData.LevelLimit.ToString();

        if (vData.LevelLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_Lock.SetActive(false);
            m_NumLabel.gameObject.SetActive(true);
        }
        else
        {
            m_TitleLabel.color = Utils.GetColorByString("F93F4C", false);
            m_LevelLabel.color = Utils.GetColorByString("F93F4C", false);
            m_Lock.SetActive(true);
            m_NumLabel.gameObject.SetActive(false);
        }
    }
    public void InitByCard(int nIndex, Tab_XueShiBaoKu vData)
    {
        m_CardData = vData;
        m_NumLabel.text = (++nIndex).ToString();
        m_LevelLabel.text = m_CardData.LvlLimit.ToString();
        // Limits above 350 show only the part over 350 and turn on m_DianFeng, so a limit of 380
        // shows "30". The lock check below still compares the full 380 with the player's level.
        if (m_CardData.LvlLimit > 350)
        {
            m_LevelLabel.text = (m_CardData.LvlLimit - 350).ToString();
            m_DianFeng.gameObject.SetActive(true);
        }

        if (vData.LvlLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_Lock.SetActive(false);
            m_NumLabel.gameObject.SetActive(true);
        }
        else
        {
            m_TitleLabel.color = Utils.GetColorByString("F93F4C", false);
            m_LevelLabel.color = Utils.GetColorByString("F93F4C", false);
            m_Lock.SetActive(true);
            m_NumLabel.gameObject.SetActive(false);
        }

    }


    public void LimiItemBtnOnClick()
    {
        // The Tab_CopySceneMoNengFeiXu row is checked first, so an entry given both rows fires the
        // mop-up events rather than the card events.
        if (m_Data != null)
        {
            // The clear event is fired before SetSelectTrue, so this entry's mark is set after any
            // listener of that event has cleared marks.
            CEventManager.Instance.FireEvent(EEventType.Event_SetMopUpLimitAllFalse);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMopUpGift, m_Data.LevelLimit);
            SetSelectTrue();
        }
        else if (m_CardData != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetCardLimitAllFalse);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateCardGift, m_CardData.LvlLimit);
            SetSelectTrue();
        } 

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void SetSelectTrue()
    {
        // The activeSelf check leaves the object untouched when it already has the wanted state,
        // so repeated calls change nothing.
        if (!m_Select.activeSelf)
        {
            m_Select.SetActive(true);
        }
    }

    public void SetSelectFalse()
    {
        if (m_Select.activeSelf)
        {
            m_Select.SetActive(false);
        }
    }
}
