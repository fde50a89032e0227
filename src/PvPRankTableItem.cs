using UnityEngine;

/// <summary>
/// One row of the PvP contest rank list; PvPContestPanel fills its widgets (rank, name, win
/// rate, score, realm, VIP, top-three rank art and the striped background).
/// </summary>
public class PvPRankTableItem : ComponentBase
{
    public UILabel OrderNoLabel;
    public UILabel RoleNameLabel;
    public UILabel SuccRateLabel;
    public UILabel ScoreLabel;
    public UISprite RealmSp;
    public UILabel VipLevel;
    public UISprite RankBg;
    public UISprite RankIcon;
    public GameObject Bg1;
    public GameObject Bg2;

    public override void Awake()
    {
        OrderNoLabel = Find<UILabel>("OrderNo");
        RoleNameLabel = Find<UILabel>("RoleName");
        SuccRateLabel = Find<UILabel>("SuccRate");
        ScoreLabel = Find<UILabel>("Score");
        RealmSp = Find<UISprite>("Realm");
        VipLevel = Find<UILabel>("VipLevel");
        RankBg = Find<UISprite>("RankBg");
        RankIcon = Find<UISprite>("RankIcon");
        Transform bg1 = transform.Find("Bg1");
        Bg1 = bg1 != null ? bg1.gameObject : null;
        Transform bg2 = transform.Find("Bg2");
        Bg2 = bg2 != null ? bg2.gameObject : null;
    }

    private T Find<T>(string strPath) where T : Component
    {
        Transform trans = transform.Find(strPath);
        return trans != null ? trans.GetComponent<T>() : null;
    }
}
