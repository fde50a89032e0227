/*
 * Shows one reward row of the Plus invest list and sends its claim request. InitItem stores the
 * row data and its encoded Index (type * 100 + bit), fills the labels and the bound YuanBao icon,
 * and then calls UpdateIsLingQuBtn. UpdateIsLingQuBtn compares the stored cost type, the player
 * level and the EMD_YuanBaoInvestPlusRecord bit to show exactly one of the not-claimable,
 * claimable or claimed buttons.
 */
using Garrevex;
using UnityEngine;
using System.Collections.Generic;
using Games.Item;

public class YuanBaoInvestPlusItem : ComponentBase {
    public Tab_SYHYuanBaoInvest ShopData { get; set; }
    public UILabel m_Tips1;
    public UILabel m_Tips2;
    public UILabel m_MoneyNum;
    public const int MDId = 1092;
    public const int MDId2 = 1093;

    public GameObject m_LingQuBtn;
    public GameObject m_NoLingQuBtn;
    public GameObject m_YiLingQuBtn;
    public GameObject m_LingQuEff;

    /// <summary>
    /// Encoded as type * 100 + bit, for example 305 is bit 5 of type 3. It stays -1 until InitItem
    /// runs.
    /// </summary>
    public int Index = -1;

    public UISprite m_Item;
    const int BindYuanBaoItemId = 160000030;  //绑定元宝IDs
    public override void Awake()
    {
        List<GameObject> tmpList = GetAttrList().m_lstGameObj;
        m_Tips1 = tmpList[0].GetComponent<UILabel>();
        m_Tips2 = tmpList[1].GetComponent<UILabel>();
        m_MoneyNum = tmpList[2].GetComponent<UILabel>();

        m_LingQuBtn = tmpList[3];
        m_NoLingQuBtn = tmpList[4];
        m_YiLingQuBtn = tmpList[5];
        m_LingQuEff = tmpList[6];

        m_Item = tmpList[7].GetComponent<UISprite>();

        UIEventListener.Get(m_LingQuBtn).onClick = LingQuBtnOnClick;

        OnEnable();
    }

    public void echangeBtn(GameObject vObj) {
    }

    public void InitItem(Tab_SYHYuanBaoInvest vShopInfo, int index) {
        Index = index;
        ShopData = vShopInfo;
        // A StrDic or Dic value of -1 hides its label. Any other value shows the label again, so a
        // reused row displays its new text.
        if (vShopInfo.StrDic == -1) {
            m_Tips1.gameObject.SetActive(false);
        } else {
            m_Tips1.gameObject.SetActive(true);
            m_Tips1.text = StrDictionary.GetClientDictionaryString(vShopInfo.StrDic);
        }
        if (vShopInfo.Dic == -1) {
            m_Tips2.gameObject.SetActive(false);
        } else {
            m_Tips2.gameObject.SetActive(true);
            m_Tips2.text = StrDictionary.GetClientDictionaryString(vShopInfo.Dic);
        }
        m_MoneyNum.text = vShopInfo.MoneyNum.ToString();
        UpdateIsLingQuBtn();

        // The icon comes from the item table for the fixed bound YuanBao id, and it is set only
        // when that item's common table row exists.
        CItem itemData = new CItem();
        itemData.ItemId = BindYuanBaoItemId;
        if (itemData.GetCommonItemTab != null)
        {
            UIManager.SetSprite(m_Item,itemData.GetIcon());
        }
    }

    public void UpdateIsLingQuBtn() {
        int m_kCost = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);

        // The claim effect is created only when its holder has no children, so repeated refreshes
        // do not stack copies.
        if((m_LingQuEff.transform.childCount == 0))
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_huodong_pop_01", m_LingQuEff, 0, "BG_FirstEffect", -1, null, false);
        }
        
        // A row is not claimable unless EMD_YuanBaoInvestPlusCostType equals its type (Index /
        // 100).
        if ((m_kCost) != Index / 100)
        {
            m_NoLingQuBtn.SetActive(true);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
            return;
        }

        int playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int tmpIndex = Index % 100;
        if (playerLevel < ShopData.LevelLimit) {
            m_NoLingQuBtn.SetActive(true);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
            return;
        } else if (!GetYuanBaoInvest(tmpIndex)) {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(true);
            return;
        } else {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(true);
            m_YiLingQuBtn.SetActive(false);
            return;
        }


    }

    public void LingQuBtnOnClick(GameObject vObj) {
        CG_YuanBaoInvest_Ask packet = new CG_YuanBaoInvest_Ask();
        // The encoded Index is split back into its bit and type, for example 305 sends Index 5 and
        // type 3.
        packet.Index = Index % 100;
        packet.YuanBaoInvestType = Index / 100;
        packet.OptType = (int)EInestType.GetReward;
        NetworkSystem.Instance.SendMessage(packet);
    }

    public bool GetYuanBaoInvest(int Index) {
        int mYuanBaoInfo1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusRecord);
        // This returns true while bit Index of EMD_YuanBaoInvestPlusRecord is clear, which means
        // the reward is still unclaimed.
        if (((mYuanBaoInfo1) & (1 << Index)) != (1 << Index)) {
            return true;
        } else {
            return false;
        }
    }
}
