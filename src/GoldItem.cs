/// <summary>
/// Shows the player's balances for seven money types in labels and keeps them current. Enabling
/// fills every label once from the player data pool, then subscribes one handler for each
/// money-update event. Disabling and destroying remove the same handlers. Every handler goes
/// through SetMoneyByType, which reads the balance and picks the label by money type. Two button
/// handlers each open one of two panels and close the other.
/// </summary>
internal class GoldItem : ComponentBase
{
	/// <summary>
	/// Each label is optional. SetMoneyByType skips a null one, so a prefab may bind any subset of
	/// the seven.
	/// </summary>
	public UILabel BindMoney;

	public UILabel Money;

	public UILabel YuanBao;

	public UILabel Sense;

	public UILabel PetPoint;

	public UILabel GuildContribution;

	public UILabel PvpMoney;

	public override void Awake()
	{
		// Awake runs the same setup as OnEnable, so the labels are filled and the events
		// registered as soon as the component wakes.
		OnEnable();
	}

	public override void OnEnable()
	{
		// Init runs before registration so the labels show current balances even if no update
		// event ever fires.
		Init();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSense, SetSense);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
	}

	public override void OnDisable()
	{
		// Each unregister matches a register in OnEnable by event and method, so a new money type
		// must be added to both lists.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, SetBindMoney);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnBindGold, SetMoney);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSense, SetSense);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetPoint, SetPetPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildMoney, SetGuildContribution);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePvpMoney, SetPvpMoney);
	}

	public override void OnDestroy()
	{
		// Destroy reuses OnDisable so the handlers are removed when the object is destroyed.
		OnDisable();
	}

	public void OnAddBindMoneyBtnClick()
	{
		// Each add button shows one of panels 22 and 23 and closes the other, so these handlers
		// leave at most one of the pair open.
		UIManager.ShowUI(22);
		UIManager.CloseUI(23, true, false);
	}

	public void OnAddMoneyBtnClick()
	{
		UIManager.ShowUI(23);
		UIManager.CloseUI(22, true, false);
	}

	public void OnAddYuanBaoBtnClick()
	{
	}

	private void Init()
	{
		SetBindMoney();
		SetMoney();
		SetYuanBao();
		SetSense();
		SetPetPoint();
		SetGuildContribution();
		SetPvpMoney();
	}

	/// <summary>
	/// Each Set method takes no arguments and fixes one money type, which lets it be passed
	/// directly to RegisterEvent as a callback.
	/// </summary>
	private void SetBindMoney()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_BindMoney);
	}

	private void SetMoney()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_Money);
	}

	private void SetYuanBao()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO);
	}

	private void SetSense()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_SENSE);
	}

	private void SetPetPoint()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_PetPoint);
	}

	private void SetGuildContribution()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_GuildMoney);
	}

	private void SetPvpMoney()
	{
		SetMoneyByType(Garrevex.MONEYTYPE.MONEYTYPE_PvpMoney);
	}

	private void SetMoneyByType(Garrevex.MONEYTYPE nType)
	{
		// The balance is read fresh on every call and nothing is cached here. The enum is passed
		// as its int value, and the long prints as plain digits with no grouping.
		long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)nType);
		switch (nType)
		{
		case Garrevex.MONEYTYPE.MONEYTYPE_BindMoney:
			if (BindMoney != null)
			{
				UIManager.SetLabel(BindMoney, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_Money:
			if (Money != null)
			{
				UIManager.SetLabel(Money, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO:
			if (YuanBao != null)
			{
				UIManager.SetLabel(YuanBao, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_SENSE:
			if (Sense != null)
			{
				UIManager.SetLabel(Sense, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_PetPoint:
			if (PetPoint != null)
			{
				UIManager.SetLabel(PetPoint, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_GuildMoney:
			if (GuildContribution != null)
			{
				UIManager.SetLabel(GuildContribution, moneyByType.ToString());
			}
			break;
		case Garrevex.MONEYTYPE.MONEYTYPE_PvpMoney:
			if (PvpMoney != null)
			{
				UIManager.SetLabel(PvpMoney, moneyByType.ToString());
			}
			break;
		// These four types have no label, so their updates write nothing. A type not listed in the
		// switch also has no effect.
		case Garrevex.MONEYTYPE.MONEYTYPE_VITALITY:
		case Garrevex.MONEYTYPE.MONEYTYPE_ARENA:
		case Garrevex.MONEYTYPE.MONEYTYPE_TeamMoney:
		case Garrevex.MONEYTYPE.MONEYTYPE_CardScore:
			break;
		}
	}
}
