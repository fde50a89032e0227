/*
 * Eleven copy-scene enter types numbered zero to ten in declaration order, Type_Exp first and
 * Type_ShenWangYouLeChang last.
 */
namespace Games.GlobeDefine
{
    public enum ECopySceneEnterType
    {
        Type_Exp = 0,
        Type_TaiGuJiTanXu = 1,
        Type_JuHun = 2,
        Type_XueShiBaoKu = 3,
        Type_LiTianHuanJing = 4,
        Type_GuDiMiJing = 5,
        Type_TongTianMiShi = 6,
        Type_XuLingXianZhen = 7,
        Type_HuanTianShenDian = 8,
        Type_MoneyCopyScene = 9,
        Type_ShenWangYouLeChang = 10,
    }
}
