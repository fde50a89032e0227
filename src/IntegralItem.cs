/*
 * Fills one row of the currency list from a Tab_CurrencyBase record: icon, name, the amount the
 * player holds and, when the record has a limit, a "current/limit" label read from mission data.
 * The record is kept in m_Data so the row's button can later route to a shop or another UI.
 * IntegralUILogic toggles the select marker when any row is clicked. Shop and UI callbacks read
 * m_Data when they fire, after the target UI has been asked to open.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class IntegralItem : ComponentBase
{
    public UISprite m_IntegralIcon;
    public UILabel m_NameLabel;
    public UILabel m_CountLabel;
    public UILabel m_LimitLabel;
    public GameObject m_Select;
    private Tab_CurrencyBase m_Data;
    public Tab_CurrencyBase IntegralData
    {
        get { return m_Data; }
    }

    //ui 中象征跳转界面
    private enum EJumpType
    {
        Type_Shop=0,
        Type_UI=1
    }

    public void InitItem(Tab_CurrencyBase vData)
    {
        m_Data = vData; 

        m_IntegralIcon.spriteName = vData.IconPath;
        m_NameLabel.text = vData.Name;
        m_CountLabel.text = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vData.ID) + "";

        // A Limit of -1 hides the limit label entirely.
        if (vData.Limit != -1)
        {
            //任务数据
            int lastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.TimeDataID);
            int currentTime = -1;
            // LimitType 0 and 1 pick the refresh rule; any other value leaves currentTime at -1.
            switch (vData.LimitType)
            {
                case 0:
                    currentTime = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.DailyAtFive);
                    break;
                case 1:
                    currentTime = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.Weekly);
                    break;
            }

            StringBuilder sb = MyStrBuilder.Get();
            // When the stored time is nonzero and CheckRefreshTime returns a different value, the
            // shown count is forced to zero, so with a Limit of 10 the label reads "0/10".
            // Otherwise the count comes from the NumberDataID entry, such as "4/10".
            if (lastTime != 0 && currentTime != lastTime)
            {
                sb.Append("0/");
                sb.Append(vData.Limit);
            }
            else
            {
                sb.Append(GameManager.gameManager.MissionManager.Missions
                    .GetMissionDataById((EMissionDataId)vData.NumberDataID));
                sb.Append("/");
                sb.Append(vData.Limit);
            }

            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_LimitLabel.text = str;
            m_LimitLabel.gameObject.SetActive(true);
        }
        else
        {
            m_LimitLabel.gameObject.SetActive(false);
        }
    }

    public void SetSelectFalse()
    {
        if (m_Select.activeSelf)
        {
            m_Select.SetActive(false);
        }
    }

    public void SetSelectTrue()
    {
        if (!m_Select.activeSelf)
        {
            m_Select.SetActive(true);
        }
    }

    public void ShopBtnOnClick()
    {
        if (m_Data == null)//数据为空
        {
            return;
        }

        switch (m_Data.TargetType)
        {
            case (int)EJumpType.Type_Shop://跳转商店 参数0：商店类型 参数1：货币ID
            {
                OpenShop();
                break;
            }
            case (int)EJumpType.Type_UI://跳转UI 参数0：UIType 参数1：道具ID
            {
                UIManager.ShowUI(m_Data.TargetParamList[0], OpenUIOnCall_UI);
                break;
            }
            default:
                break;
        }
    }

    private void OpenShop()
    {
        // Targets 3 and 5 open UI 159 and every other value opens UI 18; the two callbacks differ
        // in which parameters they send with the tab event.
        if (m_Data.TargetParamList[0] != 3 && m_Data.TargetParamList[0] != 5)//不是积分商店或联盟商店
        {
            UIManager.ShowUI(18, OpenUIOnCall_ShopCheng);
        }
        else
        {
            // For target 5, a player whose GuildGuid is -1 gets tip 520006 and no UI is opened.
            if (m_Data.TargetParamList[0] == 5 &&
                Singleton<ObjManager>.Instance.MainPlayer.GuildGuid == -1L)
            {
                MessageTipManager.ShowTips(520006);
                return;
            }
            UIManager.ShowUI(159, OpenUIOnCall_ShopJifen);
        }
    }

    private void OpenUIOnCall_ShopCheng(bool bSucc, object[] param)
    {
        // Sends both parameter 0 and parameter 1, so the opened view receives the shop type as
        // well as the currency ID.
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, m_Data.TargetParamList[0],
            m_Data.TargetParamList[1]);
    }

    private void OpenUIOnCall_ShopJifen(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, m_Data.TargetParamList[1]);
    }

    /// <summary>
    /// Unlike the shop callbacks, this one fires its event only when the UI reports success.
    /// </summary>
    private void OpenUIOnCall_UI(bool bSuccess, object[] param)
    {
        if (bSuccess)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, m_Data.TargetParamList[1]);
        }
    }
}
