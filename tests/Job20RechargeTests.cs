using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 20, recharge: buying a currency pack goes to the channel's billing (the stand-in answers
/// unpaid) with the pack's product, and nothing is granted.
/// </summary>
public class Job20RechargeTests
{
    [Fact]
    public void BuyingAPackGoesToTheBillingWhichAnswersUnpaidAndNothingIsGranted()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        LoginData login = GameManager.gameManager.LoginInfo;
        int yuanBao = player.Money.GetMoney_YuanBao();
        int vip = player.VipLvl;
        Tab_RMB pack = DataInstance<Tab_RMB>.Instance.GetDataById(1);
        Assert.NotNull(pack);

        // The recharge page's buy (RechargePanel.BuyProduct) for the pack.
        int price = pack.ShopId > 0 ? 1 : pack.Price / 10;
        Utils.Pay(pack.Name, pack.ID, 1, pack.Price, pack.Name, yuanBao, Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
            player.MainPlayerBaseAttr.Level, player.MainPlayerBaseAttr.RoleName, login.AccData.m_nServerId.ToString(), login.AccData.m_strServerName,
            vip.ToString(), pack.PlatformProductId, pack.ShopId, price.ToString());

        LitJson.JsonData request = ChanConnector.LastPayRequest;
        Assert.NotNull(request);
        Assert.Equal("1", (string)request["productId"]);
        Assert.Equal("standin.yuanbao60", (string)request["platformProductId"]);
        Assert.Equal(6, (int)request["price"]);

        // A second tap within two seconds does not reach the billing.
        Utils.Pay(pack.Name, pack.ID, 1, pack.Price, pack.Name, yuanBao, Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
            player.MainPlayerBaseAttr.Level, player.MainPlayerBaseAttr.RoleName, login.AccData.m_nServerId.ToString(), login.AccData.m_strServerName,
            vip.ToString(), pack.PlatformProductId, pack.ShopId, price.ToString());
        Assert.Same(request, ChanConnector.LastPayRequest);

        // Unpaid: no money, no VIP, no settled order.
        Program.RunFrames(60);
        Assert.Equal(yuanBao, player.Money.GetMoney_YuanBao());
        Assert.Equal(vip, player.VipLvl);
        Assert.Equal(-1, BillingManager.Instance.LastBillingResult);
    }
}
