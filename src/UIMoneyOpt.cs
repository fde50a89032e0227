/*
 * Shows up to five currency slots, each with a count label, an icon and a plus button, and keeps
 * their text in step with the player's money pool. Awake collects the slot objects and the tip
 * offset from the attribute list. A caller then runs InitBtn to pick each slot's currency type and
 * InitBtnAddShow to choose which plus buttons appear. While enabled, the component subscribes to
 * one update event per currency family. Each event handler rereads that currency from
 * GameManager's money pool and formats it into short units. Clicking a slot either opens a
 * recharge screen or shows an item tip near the slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIMoneyOpt : ComponentBase
{
    private UIAnchor anchor;
    public override void Awake()
    {
        // Slot order follows the attribute list: game objects 0 to 4 become slots 0 to 4, which
        // line up with InitBtn's eMoney1 to eMoney5. The first two ints replace the x and y of the
        // default tip offset and leave z as it was.
        AttributeList attr = GetAttrList();
        m_lstItem.Add(attr.m_lstGameObj[0]);
        m_lstItem.Add(attr.m_lstGameObj[1]);
        m_lstItem.Add(attr.m_lstGameObj[2]);
        m_lstItem.Add(attr.m_lstGameObj[3]);
        m_lstItem.Add(attr.m_lstGameObj[4]);
        m_TipsOffset.x = attr.m_lstIntValue[0];
        m_TipsOffset.y = attr.m_lstIntValue[1];
        // Every slot root gets the same handler, and OnClickAdd finds the slot by comparing the
        // clicked object with each entry of m_lstItem.
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            UIEventListener.Get(m_lstItem[i]).onClick = OnClickAdd;
        }
        anchor = this.gameObject.GetComponent<UIAnchor>();
    }

    /// <summary>
    /// A reused instance goes through the enable path again, so it refreshes its labels and
    /// subscribes afresh.
    /// </summary>
    public override void OnReUse()
    {
        base.OnReUse();
        OnEnable();
    }

    public override void OnRecle()
    {
        // Unsubscribing here stops a recycled instance from reacting to currency events while it
        // is not in use.
        base.OnRecle();
        OnDisable();
    }

    public override void OnEnable()
    {
        // RefreshAll runs before the subscriptions so the labels show current values at once,
        // instead of waiting for the next change. Before InitBtn has run, the type list is empty
        // and the refresh does nothing.
        RefreshAll();
        // Each subscription here has a matching UnRegisterEvent in OnDisable with the same event
        // and method group. A new currency needs a handler, a line here and a line there.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSense, SetSense);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVitality, SetVitality);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataChivalrousMoney, SetChivalrous);
        // These two events carry an int payload. Their handlers take the int to fit the signature
        // but display the pool value instead.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateCardScore, SetCard);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataTeamMoney, SetTeamMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunExp, SetJuHunExp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataCopySceneScore, SetCopySceneScore);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunStone, SetJuHunStone);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunSpar, SetJuHunSpar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoPoint, UpdateLingBaoPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJieYuanPoint, UpdateJieYuanPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, UpdateRuneSpar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerGold, UpdateSoulPowerGold);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerWood, UpdateSoulPowerWood);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerWater, UpdateSoulPowerWater);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerFire, UpdateSoulPowerFire);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerSoil, UpdateSoulPowerSoil);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardExpanedMoney, UpdateCardExpanedMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWuHunNewPoint, SetWuHunNewPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOldGoldItemPoint, UpdateOldGoldItemPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateZaldaRa, UpdateZaldaRa);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealPayVoucher, UpdateRealPayVoucher);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoYuPoint, UpdateMoYuPoint);
    }

    public override void OnDisable()
    {
        // This mirrors OnEnable's subscription list entry for entry, so a handler that is added
        // there but not here stays subscribed after the component is disabled.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSense, SetSense);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVitality, SetVitality);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataChivalrousMoney, SetChivalrous);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateCardScore, SetCard);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataTeamMoney, SetTeamMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunExp, SetJuHunExp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunStone, SetJuHunStone);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataCopySceneScore, SetCopySceneScore);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunSpar, SetJuHunSpar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoPoint, UpdateLingBaoPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJieYuanPoint, UpdateJieYuanPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, UpdateRuneSpar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerGold, UpdateSoulPowerGold);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerWood, UpdateSoulPowerWood);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerWater, UpdateSoulPowerWater);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerFire, UpdateSoulPowerFire);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerSoil, UpdateSoulPowerSoil);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardExpanedMoney, UpdateCardExpanedMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWuHunNewPoint, SetWuHunNewPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOldGoldItemPoint, UpdateOldGoldItemPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateZaldaRa, UpdateZaldaRa);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealPayVoucher, UpdateRealPayVoucher);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoYuPoint, UpdateMoYuPoint);
    }

    public override void OnDestroy()
    {
        // Unsubscribing on destroy keeps the event manager from calling back into a destroyed
        // component.
        OnDisable();
    }

    /// <summary>
    /// Each handler maps one event to one or more money types. SetMoneyCount does nothing when none
    /// of the five slots shows that type.
    /// </summary>
    private void SetBindMoney()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_BindMoney);
    }

    private void SetMoney()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_Money);
    }

    private void SetYuanBao()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO);
    }

    private void SetBindYuanBao()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao);
    }

    private void SetSense()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SENSE);
    }

    private void SetPetPoint()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_PetPoint);
    }

    private void SetGuildContribution()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_GuildMoney);
    }

    private void SetVitality()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_VITALITY);
    }

    private void SetChivalrous()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_CHIVALROUS);
    }

    private void SetCard(int cardMoney)
    {
        // The payload is ignored, so the label always shows the pool's value for CardScore rather
        // than the number sent with the event.
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_CardScore);
    }

    private void SetPvpMoney(int pvpMoney)
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_PvpMoney);
    }

    private void SetTeamMoney()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_TeamMoney);
    }

    private void SetJuHunExp()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_JuHunExp);
    }

    private void SetCopySceneScore()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_CopySceneScore);
    }

    private void SetJuHunStone()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_JuHunStone);
    }

    private void SetJuHunSpar()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_JuHunSpar);
    }

    private void SetWuHunNewPoint()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint);
    }

    private void UpdateFuLingMoney()
    {
        // One event covers two currencies. Each call finds its own slot, and a type that is not
        // displayed is skipped.
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingGongPoint);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingYuPoint);
    }

    private void UpdateLingBaoPoint()
    {
        // A single LingBao event refreshes all five related types, because the event does not say
        // which one changed.
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoPurple);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoOrange);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoRed);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_LingBaoGold);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_CangLingJingShi);
    }

    private void UpdateRuneSpar()
    {
        // The rune event covers both experience and spar, so both are looked up.
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_RuneExp);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_RuneSpar);
    }

    private void UpdateJieYuanPoint()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_JieYuanPoint);
    }

    private void UpdateSoulPowerGold()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerGold);
    }

    private void UpdateSoulPowerWood()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWood);
    }

    private void UpdateSoulPowerWater()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWater);
    }

    private void UpdateSoulPowerFire()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerFire);
    }

    private void UpdateSoulPowerSoil()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerSoil);
    }

    private void UpdateCardExpanedMoney()
    {
        // The four XianYuZhiYi types share one event and are refreshed together.
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi1);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi2);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi3);
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi4);
    }
    private void UpdateOldGoldItemPoint()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_OldGodItemPoint);
    }

    private void UpdateZaldaRa()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_ZaldaRaMoney);
    }

    private void UpdateRealPayVoucher()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_VoucherLimit);
    }

    private void UpdateMoYuPoint()
    {
        SetMoneyCount(Garrevex.MONEYTYPE.MONEYTYPE_MoYuPoint);
    }

    /// <summary>
    /// InitBtn needs Awake to have filled m_lstItem. Each slot root must have at least three
    /// children: the icon sprite is searched under child 0 and the plus sprite under child 2. Any
    /// argument left as MONEYTYPE_INVALID hides its slot. For example, InitBtn(YUANBAO,
    /// BindYuanBao) shows slots 0 and 1 and deactivates slots 2 to 4.
    /// </summary>
    public void InitBtn(Garrevex.MONEYTYPE eMoney1, Garrevex.MONEYTYPE eMoney2 = Garrevex.MONEYTYPE.MONEYTYPE_INVALID,
        Garrevex.MONEYTYPE eMoney3 = Garrevex.MONEYTYPE.MONEYTYPE_INVALID, Garrevex.MONEYTYPE eMoney4 = Garrevex.MONEYTYPE.MONEYTYPE_INVALID,
        Garrevex.MONEYTYPE eMoney5 = Garrevex.MONEYTYPE.MONEYTYPE_INVALID)
    {
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            Transform trans = m_lstItem[i].transform;
            // The label is the first UILabel found anywhere under the slot root. The count, icon
            // and plus methods all index these cached lists, so they have no effect until this
            // loop has run.
            m_lstLbl.Add(m_lstItem[i].GetComponentInChildren<UILabel>());
            m_lstSprite.Add(trans.GetChild(0).GetComponentInChildren<UISprite>());
            m_addSprite.Add(trans.GetChild(2).GetComponentInChildren<UISprite>());
        }
        // The type list is cleared and refilled with exactly five entries, so index i always names
        // the currency of slot i.
        m_lstMoneyType.Clear();
        m_lstMoneyType.Add(eMoney1);
        m_lstMoneyType.Add(eMoney2);
        m_lstMoneyType.Add(eMoney3);
        m_lstMoneyType.Add(eMoney4);
        m_lstMoneyType.Add(eMoney5);
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            // SetMoneyInfo activates or hides the slot, writes its count and sets its icon.
            SetMoneyInfo(i);
        }
    }

    /// <summary>
    /// Refreshes every slot with a valid type. This is the only path that updates each of two slots
    /// showing the same type, because the per-event lookup stops at the first match.
    /// </summary>
    public void RefreshAll()
    {
        for (int index = 0; index < m_lstMoneyType.Count; index++)
        {
            var type = m_lstMoneyType[index];

            if (type != Garrevex.MONEYTYPE.MONEYTYPE_INVALID)
            {
                SetMoneyCount(index, type);
            }
        }
    }

    /// <summary>
    /// The fifth plus icon is off by default and the first four are on. Call this after InitBtn,
    /// because it reads m_addSprite and the active state that InitBtn sets. lstAdd has five
    /// entries, one for each slot Awake adds.
    /// </summary>
    public void InitBtnAddShow(bool show1 = true, bool show2 = true, bool show3 = true, bool show4 = true, bool show5 = false)
    {
        List<bool> lstAdd = new List<bool>();
        lstAdd.Add(show1);
        lstAdd.Add(show2);
        lstAdd.Add(show3);
        lstAdd.Add(show4);
        lstAdd.Add(show5);
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            // A plus icon is shown only if its slot exists, is active and was asked for, so a slot
            // hidden for MONEYTYPE_INVALID never shows one even when its flag is true.
            m_addSprite[i].enabled = (m_lstItem[i] != null && m_lstItem[i].activeSelf && lstAdd[i]);
        }
    }

    private void SetMoneyCount(Garrevex.MONEYTYPE eMoney)
    {
        // The search stops at the first slot with the requested type, so a duplicate in a later
        // slot is not updated by events.
        for (int index = 0; index < m_lstMoneyType.Count; index++)
        {
            var type = m_lstMoneyType[index];

            if (type == eMoney)
            {
                SetMoneyCount(index, eMoney);
                return;
            }
        }
    }

    /// <summary>
    /// The amount is shortened with integer division, and the largest unit that gives a result of
    /// at least 1 wins. Fractions are truncated, not rounded. The unit text comes from the Utils
    /// format strings.
    /// </summary>
    private void SetMoneyCount(int nIdx, Garrevex.MONEYTYPE eMoney)
    {
        // The guard is against the cached label list, so calls before InitBtn, or with a bad
        // index, do nothing.
        if (nIdx >= 0 && nIdx < m_lstLbl.Count)
        {
            long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
            // 10^16 is the top unit. For example, 25,000,000,000,000,000 divides to 2 and is shown
            // with the YiYi format.
            if (money / 10000000000000000 > 0)
            {
                money = money / 10000000000000000;
                m_lstLbl[nIdx].text = string.Format(Utils.YiYi, money);
            }
            else if (money / 1000000000000 > 0)
            {
                // 10^12 units: 3,400,000,000,000 becomes 3 with the WanYi format.
                money = money / 1000000000000;
                m_lstLbl[nIdx].text = string.Format(Utils.WanYi, money);
            }
            else if (money / 100000000 > 0)
            {
                // 10^8 units: 1,500,000,000 becomes 15 with the Yi format.
                money = money / 100000000;
                m_lstLbl[nIdx].text = string.Format(Utils.Yi, money);
            }
            else if (money / 1000000 > 0)
            {
                // The test is at one million, but the division is by ten thousand. So 2,345,678
                // shows as 234 with the Wan format, while anything up to 999,999 falls through and
                // is printed in full.
                money = money / 10000;
                m_lstLbl[nIdx].text = string.Format(Utils.Wan, money);
            }
            else
            {
                // Values under one million, and zero or negative values, whose quotients are never
                // above 0, are printed as plain digits.
                m_lstLbl[nIdx].text = money.ToString();
            }
        }
    }

    private void SetMoneyInfo(int nIdx)
    {
        // An index outside the range returns quietly without touching the slot.
        if (nIdx < 0 || nIdx > m_lstMoneyType.Count)
        {
            return;
        }
        var type = m_lstMoneyType[nIdx];

        // An invalid type deactivates the slot's object. Its label and icon keep whatever they
        // showed before.
        if (type == Garrevex.MONEYTYPE.MONEYTYPE_INVALID)
        {
            m_lstItem[nIdx].SetActive(false);
            return;
        }

        // The slot is activated before its text is set, so a slot that was hidden by an earlier
        // InitBtn comes back when it gets a real type.
        m_lstItem[nIdx].SetActive(true);
        SetMoneyCount(nIdx, type);
        string strIcon = Utils.GetMoneyIcon(type);
        // If Utils has no icon name for the type, the sprite keeps its previous name.
        if (!string.IsNullOrEmpty(strIcon))
        {
            m_lstSprite[nIdx].spriteName = strIcon;
        }
    }

    /// <summary>
    /// Plays a click sound, then finds the clicked slot and chooses an action by its currency type.
    /// Money, YuanBao and ZaldaRa go to their own handler methods. Many other types map to a fixed
    /// item id that is shown as a tip. Types without a case do nothing beyond the sound.
    /// </summary>
    public void OnClickAdd(GameObject obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        for (int i = 0; i < m_lstItem.Count; i++)
        {
            if (obj == m_lstItem[i])
            {
                // -1 means "no item tip" and stays in place for the types that are handled by
                // their own method or have no case.
                int itemid = -1;
                switch (m_lstMoneyType[i])
                {
                    case Garrevex.MONEYTYPE.MONEYTYPE_BindMoney:
                        {
                            itemid = 107000059;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_Money:
                        {
                            OnAddMoneyBtnClick();
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao:
                        {
                            itemid = 107000058;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO:
                        {
                            OnAddYuanBaoBtnClick();
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_RuneExp:
                        {
                            itemid = 160000029;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_RuneSpar:
                        {
                            itemid = 160000023;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_CardScore:
                        {
                            itemid = 160000008;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_JuHunExp:
                        {
                            itemid = 160000062;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_JuHunStone:
                        {
                            itemid = 160000063;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_JuHunSpar:
                        {
                            itemid = 160000064;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_LingBaoPurple:
                        {
                            itemid = 160010008;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_LingBaoOrange:
                        {
                            itemid = 160010009;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_LingBaoRed:
                        {
                            itemid = 160010010;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_LingBaoGold:
                        {
                            itemid = 160010011;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_CangLingJingShi:
                        {
                            itemid = 160010012;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_WarPetExp:
                        {
                            itemid = 160000069;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerGold:
                        {
                            itemid = 160030001;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWood:
                        {
                            itemid = 160030002;

                        }
                        break;

                    case Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerWater:
                        {
                            itemid = 160030003;
                        }
                        break;

                    case Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerFire:
                        {
                            itemid = 160030004;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_SoulPowerSoil:
                        {
                            itemid = 160030005;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi1:
                        {
                            itemid = 103210004;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi2:
                        {
                            itemid = 103210005;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi3:
                        {
                            itemid = 103210006;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_XianYuZhiYi4:
                        {
                            itemid = 103210007;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint:
                        {
                            itemid = 103000703;
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_ZaldaRaMoney:
                        {
                            OnAddZaldaRaBtnClick();
                        }
                        break;
                    case Garrevex.MONEYTYPE.MONEYTYPE_VoucherLimit:
                        {
                            itemid =100040014;//代金券
                        }
                        break;                  
                    default:
                        break;
                }
                // Only branches that set an item id reach the tip, so the recharge handlers never
                // also open an item tip.
                if (itemid != -1)
                {
                    OnAddDefaultBtnClick(obj, itemid);
                }
            }
        }
    }
    
    private void OnAddMoneyBtnClick()
    {
    }

    private void OnAddYuanBaoBtnClick()
    {
        // Nothing opens while Utils.IsInOtherWorld reports true for these arguments.
        if (Utils.IsInOtherWorld(true, 0))
        {
            return;
        }

        // The screen is shown only if it is not already present, so repeated clicks do not stack a
        // second copy. The cache call runs in the ShowUI callback, after the screen has been
        // requested.
        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, delegate (bool bSync, object[] vParam)
            {
                // The cached value 0 here, against 1 for ZaldaRa below, is the only difference
                // between the two recharge entries.
                UIManager.AddCacheUIInfo(0);
            });
        }
    }

    private void OnAddZaldaRaBtnClick()
    {
        // This uses the same guard and the same screen as the YuanBao entry, and differs only in
        // the value passed to the cache call.
        if (Utils.IsInOtherWorld(true, 0))
        {
            return;
        }

        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, delegate (bool bSync, object[] vParam)
            {
                UIManager.AddCacheUIInfo(1);
            });
        }
    }

    /// <summary>
    /// Builds a CItem with only its id set, converts the clicked slot's world position into the
    /// first UIRoot's local space, and places the tip there.
    /// </summary>
    private void OnAddDefaultBtnClick(GameObject obj, int itemId)
    {
        Games.Item.CItem itemInfo = new Games.Item.CItem();
        itemInfo.ItemId = itemId;
        // This needs at least one registered UIRoot. Position values here are in that root's local
        // units.
        Vector3 v3Pos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);
        // Slots far to the left are pinned to x = -260 and dropped 30 units. For example, a slot
        // at (-300, 200) puts the tip at (-260, 170).
        if (v3Pos.x < -260)
        {
            v3Pos.x = -260;
            v3Pos.y -= 30;
        }
        else
        {
            // Other slots are shifted by the configured offset. With the default (-78, 22), a slot
            // at (100, 200) puts the tip at (22, 222).
            v3Pos += m_TipsOffset;
        }
        Singleton<TipsManager>.Instance.ShowCommonItemTips(itemInfo, false, v3Pos, false, true);
    }

    /// <summary>
    /// The slot roots. The type, label, icon and plus lists below are parallel to this list and are
    /// read at the same index.
    /// </summary>
    public List<GameObject> m_lstItem = new List<GameObject>();
    /// <summary>
    /// Holds exactly five entries after InitBtn, one per slot, with MONEYTYPE_INVALID marking a
    /// hidden slot.
    /// </summary>
    private List<Garrevex.MONEYTYPE> m_lstMoneyType = new List<Garrevex.MONEYTYPE>();
    private List<UILabel> m_lstLbl = new List<UILabel>();
    private List<UISprite> m_lstSprite = new List<UISprite>();
    private List<UISprite> m_addSprite = new List<UISprite>();
    /// <summary>
    /// Awake overwrites x and y from the attribute ints, so this default's x and y apply only if
    /// Awake does not run.
    /// </summary>
    public Vector3 m_TipsOffset = new Vector3(-78,22);
}
