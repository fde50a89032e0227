/*
 * Shows the craft panel for the player's sect charm and sends the craft request when the player
 * has enough vitality. On wake it registers for the charm-update event and fills the labels once
 * from the row found by the player's MenPai. That row is kept in m_GodWordCharm and read again by
 * NeedVitality for the button check and for each refresh.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class BookPanel : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;
    public GameObject m_Content;
    public UILabel m_Label;

    public UILabel m_SkillName;
    public UILabel m_SkillDesc;
    public UISprite m_SkillIcon;

    public UILabel m_ItemName;
    public UILabel m_ItemDesc;

    public UILabel m_CurrentVitality;
    public UILabel m_NeedVitality;

    /// <summary>
    /// Row for the player's MenPai, set once in InitBookPanel; while it is null, NeedVitality
    /// returns -1.
    /// </summary>
    private Tab_GodWordCharm m_GodWordCharm;

    public override void Awake()
    {
        // Awake registers the handler and builds the panel itself, so the labels are filled as
        // soon as the component wakes.
        OnEnable();
        Start();
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGodWordCharm, UpdateGodWordCharm);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGodWordCharm, UpdateGodWordCharm);
    }

    private void Start()
    {
        InitBookPanel();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void MakeBtnOnClick()
    {
        // The request carries no fields and is gated only by this client-side vitality check; a
        // shortfall shows tip 2505 instead.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality() >= NeedVitality())
        {
            CG_MakeGodWordCharm text = new CG_MakeGodWordCharm();
            NetworkSystem.Instance.SendMessage(text);
        }
        else
        {
            MessageTipManager.ShowTips(2505);
        }
    }

    private void InitBookPanel()
    {
        m_GodWordCharm = DataInstance<Tab_GodWordCharm>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
        // TattoolLvl minus one is the zero-based index into CraftItemList: TattoolLvl 3 reads
        // entry 2, while TattoolLvl 0 gives -1 and the item block below is skipped.
        int level = GameManager.gameManager.PlayerDataPool.TattoolLvl - 1;

        if (m_GodWordCharm == null)
        {
            // Without a row, every label keeps its authored value.
            return;
        }

        m_SkillName.text = m_GodWordCharm.Name;
        m_SkillDesc.text = StrDictionary.GetClientDictionaryString(m_GodWordCharm.StrDictionryID);
        m_SkillIcon.spriteName = m_GodWordCharm.Icon;

        if (level < m_GodWordCharm.CraftItemList.Count && level>=0)
        {
            Tab_CommonItem t_Item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_GodWordCharm.CraftItemList[level]);

            if (t_Item != null)
            {
                m_ItemName.text = t_Item.Name;
                m_ItemDesc.text = t_Item.Tips;

                CItem t_CItem = new CItem();
                t_CItem.ItemId = t_Item.Id;
                m_ItemCtrl.ChangeItem(t_CItem);
            }
        }

        m_CurrentVitality.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality().ToString();
        m_NeedVitality.text = NeedVitality().ToString();

        // Sets the need label to red when the energy is short; a craft update sets it back.
        m_CurrentVitality.color = Color.black;
        if (NeedVitality() > GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality())
        {
            m_NeedVitality.color = Color.red;
        }
    }

    private void UpdateGodWordCharm()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21022, 1.0f);

        // Only the current value is rewritten; the need text stays as InitBookPanel set it, and
        // both colours are reset before the shortfall check.
        m_CurrentVitality.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality().ToString();

        m_CurrentVitality.color = Color.black;
        m_NeedVitality.color = Color.black;
        if (NeedVitality() > GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality())
        {
            m_NeedVitality.color = Color.red;
        }
    }

    private int NeedVitality()
    {
        if (m_GodWordCharm == null)
        {
            return -1;
        }

        return m_GodWordCharm.CraftReq;
    }
}
