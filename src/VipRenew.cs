/*
 * Shows three priced offer rows and buys the chosen one. Row i pairs ComItemList[i] with
 * ShopItemList[i], so rows 0, 1 and 2 hold the High, Between and Low constants, and the child
 * names "0", "1" and "2" double as indices into ShopItemList. Awake wires the close button and the
 * three row buttons, then calls OnEnable, which runs Init; Init also runs on every later enable,
 * refilling labels and adding button effects by VIP level. OnClickBuy checks the player's money,
 * then either sends CG_BuyVipCard or opens UI 281, and closes the panel through OnClickClose in
 * both cases.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;
using Garrevex;
using Games.Item;

public class VipRenew : ComponentBase
{
    public GameObject m_ItemList;
    public GameObject m_Panel;
    public UILabel m_Name;

    const int ComItemHigh = 103100004;
    const int ComItemBetween = 103100003;
    const int ComItemLow = 103100002;

    const int ShopItemHigh = 1000019;
    const int ShopItemBetween = 1000018;
    const int ShopItemLow = 1000017;

    List<int> ComItemList = new List<int>();
    List<int> ShopItemList = new List<int>();

    private string effectName = "UIEffect/BG_UI_lingqu_tip_02";
    public override void Awake()
    {
        List<GameObject> vList = GetAttrList().m_lstGameObj;
        m_ItemList = vList[0];
        m_Panel = vList[1];
        m_Name = vList[2].GetComponent<UILabel>();
        UIEventListener.Get(vList[3]).onClick = OnClickClose;

        // All three row buttons share OnClickBuy, which tells them apart by the name of each
        // button's parent.
        UIEventListener.Get(m_ItemList.transform.Find("0/Btn").gameObject).onClick = OnClickBuy;
        UIEventListener.Get(m_ItemList.transform.Find("1/Btn").gameObject).onClick = OnClickBuy;
        UIEventListener.Get(m_ItemList.transform.Find("2/Btn").gameObject).onClick = OnClickBuy;
        OnEnable();
    }

    public override void OnEnable()
    {
        Init();
    }

    public void Init()
    {
        int vVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        int Des = 590036;
        m_Name.text = StrDictionary.GetClientDictionaryString(Des);

        // The lists are cleared and refilled on every Init, so they always hold three entries in
        // tier order.
        ComItemList.Clear();
        ShopItemList.Clear();
        ComItemList.Add(ComItemHigh);
        ComItemList.Add(ComItemBetween);
        ComItemList.Add(ComItemLow);

        ShopItemList.Add(ShopItemHigh);
        ShopItemList.Add(ShopItemBetween);
        ShopItemList.Add(ShopItemLow);

        // If an item or shop table entry is missing, that row's name or price label is left
        // unchanged and no error is raised. The name color is looked up by the item's Quality in
        // ColorManager.ItemQualityColor.
        for (int i = 0; i < ComItemList.Count; i++)
        {
            CItem vItem = new CItem();
            vItem.ItemId = ComItemList[i];
            Tab_CommonItem vTabComItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ComItemList[i]);
            if (vTabComItem != null)
            {
                UILabel vLabel = m_ItemList.transform.Find(string.Format("{0}/Name", i)).GetComponent<UILabel>();
                vLabel.text = vTabComItem.Name;
                UIManager.SetLabelColor(vLabel, ColorManager.ItemQualityColor[vTabComItem.Quality]);
            }
            Tab_ShopItem vShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemList[i]);
            if (vShopItem != null)
            {
                UILabel vLabel = m_ItemList.transform.Find(string.Format("{0}/Money/Cost", i)).GetComponent<UILabel>();
                vLabel.text = vShopItem.PayGold.ToString();
            }
        }


        // When the EMF_VipProbationFlag mission flag is set, the switch below treats the player as
        // level 0, whatever VipLvl holds.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VipProbationFlag))
        {
            vVipLvl = 0;
        }

        // The level decides which buttons get the effect: 0 marks all three rows, 1 marks rows 0
        // and 1, 2 and 3 mark only row 0, and any other level adds none. For example, a level 2
        // player without the flag gets the effect on row 0 only.
        switch (vVipLvl)
        {
            case 0:
                Tab_ShopItem vTabHigh = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                Tab_ShopItem vTabBetween = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);
                Tab_ShopItem vTabLow = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemLow);
                UILabel BtnPriceBetween = m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>();
                BtnPriceBetween.text = vTabHigh.PayGold.ToString();
                UILabel BtnPriceLow = m_ItemList.transform.Find("1/Money/Cost").GetComponent<UILabel>();
                BtnPriceLow.text = vTabBetween.PayGold.ToString();
                string sLabeBtnContent = StrDictionary.GetClientDictionaryString(590017);
                GameObject go0 = m_ItemList.transform.Find("0/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go0, 0, effectName);
                GameObject go1 = m_ItemList.transform.Find("1/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go1, 0, effectName);
                GameObject go2 = m_ItemList.transform.Find("2/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go2, 0, effectName);
                break;
            case 1:
                vTabHigh = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                vTabBetween = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);
                vTabLow = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemLow);
                BtnPriceBetween = m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>();
                BtnPriceBetween.text = vTabHigh.PayGold.ToString();

                BtnPriceLow = m_ItemList.transform.Find("1/Money/Cost").GetComponent<UILabel>();
                BtnPriceLow.text = vTabBetween.PayGold.ToString();

                sLabeBtnContent = StrDictionary.GetClientDictionaryString(590016, vVipLvl, vTabLow.PayGold);
                go0 = m_ItemList.transform.Find("0/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go0, 0, effectName);
                go1 = m_ItemList.transform.Find("1/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go1, 0, effectName);
                break;
            case 2:
            case 3:
                vTabHigh = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                vTabBetween = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);

                BtnPriceBetween = m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>();
                BtnPriceBetween.text = vTabHigh.PayGold.ToString();

                sLabeBtnContent = StrDictionary.GetClientDictionaryString(590016, vVipLvl,vTabBetween.PayGold);
                go0 = m_ItemList.transform.Find("0/Btn").gameObject;
                EffectManager.Instance.CreateEffect(effectName, go0, 0, effectName);
                break;
        }

        // Every row button gets the same caption, whichever level branch ran above.
        string sBtnLabel = StrDictionary.GetClientDictionaryString(1662045);
        m_ItemList.transform.Find("0/Btn/Label").GetComponent<UILabel>().text = sBtnLabel;
        m_ItemList.transform.Find("1/Btn/Label").GetComponent<UILabel>().text = sBtnLabel;
        m_ItemList.transform.Find("2/Btn/Label").GetComponent<UILabel>().text = sBtnLabel;
    }

    public void OnClickClose(GameObject vObj)
    {
        // Only a real click passes a GameObject. The buy paths pass null, so they play their own
        // sounds and this one is skipped.
        if (vObj != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        UIManager.CloseUI(289);
    }

    public void OnClickBuy(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The click arrives on the Btn child. Its parent is the row named "0", "1" or "2", and
        // that name is parsed as the ShopItemList index, so a row with a non-numeric name makes
        // int.Parse throw.
        go = go.transform.parent.gameObject;

        Tab_ShopItem vTabShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemList[int.Parse(go.name)]);
        if (vTabShopItem == null)
        {
            return;
        }
        int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        int nMoney = 0;
        // The comparison includes equality, so a balance exactly equal to PayGold is enough to
        // buy.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vTabShopItem.GoldType) >= (vTabShopItem.PayGold - nMoney))
        {
            CG_BuyVipCard vMsg = new CG_BuyVipCard();
            // The card level sent is 1 for the Low item, 2 for Between and 4 for High, not the row
            // index.
            if (vTabShopItem.ID == ShopItemLow)
            {
                vMsg.VipCardLvl = 1;
            }
            else if (vTabShopItem.ID == ShopItemBetween)
            {
                vMsg.VipCardLvl = 2;
            }
            else if (vTabShopItem.ID == ShopItemHigh)
            {
                vMsg.VipCardLvl = 4;
            }
            NetworkSystem.Instance.SendMessage(vMsg);
            // The EMF_ForeverVip flag is set locally right after the message is sent, without
            // waiting for any reply.
            if (vTabShopItem.ID == ShopItemHigh)
            {
                GameManager.gameManager.MissionManager.Missions.SetMissionFlagById(EMissionFlagId.EMF_ForeverVip, true);
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030);
            OnClickClose(null);
        }
        else
        {
            // When the balance falls short, UI 281 opens and this panel still closes.
            UIManager.ShowUI(281);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            OnClickClose(null);
        }
    }
}
