/*
 * Shows one recharge product tile: its price, either a box display or a currency amount with an
 * icon, and a first-recharge bonus. Awake finds the child widgets by fixed paths. OnInitData fills
 * them from a Tab_RMB row and the tile's list position. The bonus shown depends on how many times
 * the player has recharged this product, read from the player data pool. The position is stored in
 * Index.
 */
using Games.GlobeDefine;
using LitJson;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class ProductItem : ComponentBase
{
    public UILabel m_priceLabel;
    public UILabel m_yuanBaoLabel;
    public UILabel m_bindYuanBaoLabel;
    public GameObject m_godBoxContainer;
    public GameObject m_moneyContainer;
    public GameObject m_dailyPresentContainer;
    public TweenAlpha m_tweenAlpha;
    public TweenPosition m_tweenPos;
    public UISprite m_moneyIcon;
    public Transform m_moneyIcon2;
    public UIButtonScale m_buttonScale;
    public GameObject m_redPoint;
    public UISprite m_MoneyType;

    public Tab_RMB m_rmbData;
    public Transform m_Tips;




    #region UIBehaviour Implement
    public override void Awake()
    {
        // Every path must exist under the tile. A missing child makes Find return null, and the
        // GetComponent call then throws.
        m_priceLabel = transform.Find("RMBNumLabel").GetComponent<UILabel>();
        m_yuanBaoLabel = transform.Find("MoneyContainer/YuanBaoNumLabel").GetComponent<UILabel>();
        m_bindYuanBaoLabel = transform.Find("MoneyContainer/FirstPresent/NumLabel").GetComponent<UILabel>();
        m_MoneyType = transform.Find("MoneyContainer/FirstPresent/NumLabel/Sprite").GetComponent<UISprite>();
        m_godBoxContainer = transform.Find("GodBoxContainer").gameObject;
        m_moneyContainer = transform.Find("MoneyContainer").gameObject;
        m_dailyPresentContainer = transform.Find("MoneyContainer/FirstPresent").gameObject;
        m_tweenAlpha = gameObject.GetComponent<TweenAlpha>();
        m_tweenPos = gameObject.GetComponent<TweenPosition>();
        m_moneyIcon = transform.Find("MoneyContainer/MoneyBoxIcon").GetComponent<UISprite>();
        m_moneyIcon2 = transform.Find("MoneyContainer/MoneyIcon");
        m_buttonScale = gameObject.GetComponent<UIButtonScale>();
        m_redPoint = transform.Find("RedPoint").gameObject;
        m_Tips = transform.Find("Tips");
        #endregion
    }

    public int Index { get; set; }

    #region Methods
    public void OnInitData(Tab_RMB vRmbData, int i)
    {
        // A null row returns before Index is set, so Index and all widgets keep their earlier
        // values.
        if (vRmbData == null)
        {
            return;
        }

        // Dividing by 100.0 forces floating-point math, so 648 becomes 6.48 and 600 prints as 6.
        double price = vRmbData.Price / 100.0d;

        // A yuan bao amount of 0 shows the box container and skips all currency and bonus setup.
        if (vRmbData.YuanBao == 0)
        {
            m_godBoxContainer.SetActive(true);
            m_moneyContainer.SetActive(false);
        }
        else
        {
            m_godBoxContainer.SetActive(false);
            m_moneyContainer.SetActive(true);

            // The pooled builder is turned into a string before it is recycled. With i 0 the
            // sprite name is YuanBao1.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("YuanBao");
            sb.Append(i + 1);
            string iconName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_moneyIcon.spriteName = iconName;
            m_moneyIcon.MakePixelPerfect();
            // The format adds group separators, so 6480 shows as 6,480.
            m_yuanBaoLabel.text = vRmbData.YuanBao.ToString("###,###");



            // Tips is hidden first. It is shown again only for a product with records, a bonus
            // left and zero recharges so far.
            if (m_Tips != null)
                m_Tips.gameObject.SetActive(false);
            WELTATROFirstRechargeData data = GameManager.gameManager.PlayerDataPool.FirstRechargeData.Find(a => a.RMBID == vRmbData.ID);
            if (data != null)
            {
                // Only positive bonus entries count toward how many bonuses remain.
                List<int> listTemp = vRmbData.BindYuanBaoList.FindAll(a => a > 0);
                // For example, with the list [60, 30, 0] and RechargeCount 1, 1 is less than 2, so
                // 30 is shown. With RechargeCount 2 the bonus is hidden.
                if (data.RechargeCount < listTemp.Count)
                {
                    m_dailyPresentContainer.SetActive(true);
                    // A money-type entry of 1 maps to MONEYTYPE 21, and any other value maps to 1.
                    MONEYTYPE curMoneyType = (MONEYTYPE)(vRmbData.MoneyTypeList[data.RechargeCount] == 1 ? 21 : 1);
                    UIManager.SetSprite(m_MoneyType, Utils.GetMoneyIcon(curMoneyType));
                    m_bindYuanBaoLabel.text = vRmbData.BindYuanBaoList[data.RechargeCount].ToString();
                    if(m_Tips != null)
                    {
                        m_Tips.gameObject.SetActive(data.RechargeCount == 0);
                    }
                }
                else
                {
                    m_dailyPresentContainer.SetActive(false);
                    SetMoneyIconPos();
                }
            }
            else if (vRmbData.BindYuanBaoList[0] > 0)
            {
                m_dailyPresentContainer.SetActive(true);
                MONEYTYPE curMoneyType = (MONEYTYPE)(vRmbData.MoneyTypeList[0] == 1 ? 21 : 1);
                UIManager.SetSprite(m_MoneyType, Utils.GetMoneyIcon(curMoneyType));
                m_bindYuanBaoLabel.text = vRmbData.BindYuanBaoList[0].ToString();
            }
            else
            {
                m_dailyPresentContainer.SetActive(false);
            }

        }
        m_priceLabel.text = price.ToString();

        // Set last, after the widgets are filled.
        this.Index = i;
    }

    public void SetSelect(bool state)
    {

    }

    public void SetMoneyIconPos()
    {
    }
    #endregion
}
