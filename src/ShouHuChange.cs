using Games;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;

/// <summary>
/// Guardian change window (379), which the skill bar opens when no guardian can be used: one shop
/// row for the exp guardian and one for the other guardian, each bought with bound or regular yuan
/// bao, or marked bought when the player has it in the bag or worn.
/// </summary>
public class ShouHuChange : ComponentBase
{
    // The first tier of each family, as the skill bar names them (YingItemID_1, RenItemID_1).
    private const int YingItemID = 110010043;
    private const int RenItemID = 110010063;
    private const int YingShopBindId = 1100431;
    private const int YingShopId = 1100432;
    private const int RenShopBindId = 1100631;
    private const int RenShopId = 1100632;

    private ShouHuChangeTag m_YingTag;
    private ShouHuChangeTag m_RenTag;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        Init();

        // While enabled, the rows refresh when an item comes into the bag (a guardian bought).
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, Init);
    }

    public override void OnDestroy()
    {
        m_YingTag = null;
        m_RenTag = null;
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_YingTag = this.CheckAndAddComp<ShouHuChangeTag>(attrList.m_lstGameObj[0]);
        m_RenTag = this.CheckAndAddComp<ShouHuChangeTag>(attrList.m_lstGameObj[1]);

        EventDelegate.Set(attrList.m_lstUIButton[0].onClick, OnClickClose);
    }

    private void Init()
    {
        InitTag(m_YingTag, YingItemID, YingShopBindId, YingShopId, true);
        InitTag(m_RenTag, RenItemID, RenShopBindId, RenShopId, false);
    }

    /// <summary>
    /// The row shows the item's lifetime in days (CommonItem ExistTime, in seconds) while not owned.
    /// </summary>
    private void InitTag(ShouHuChangeTag tag, int nItemId, int nShopBindId, int nShopId, bool isExpAddShouHu)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(nItemId)
            ?? GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByItemId(nItemId);
        int nDays = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId).ExistTime / (24 * 3600);
        tag.Init(nShopBindId, nShopId, isExpAddShouHu, item != null, item, nDays);
    }

    void OnClickClose()
    {
        UIManager.CloseUI(379);
    }
}
