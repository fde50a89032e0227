/*
 * One packet id, EPP_QiYuanBaoGe_ExchangePanel, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum EFakePanelPacket
    {
        EPP_QiYuanBaoGe_ExchangePanel = 0,
    }
}
