/*
 * Four types 0 to 3, unlike the steps of 10 in EMenPai.
 */
namespace Garrevex
{
    public enum EMenpaiType
    {
        EMenpaiType_BeiPai = 0,
        EMenpaiType_BaiPai = 1,
        EMenpaiType_HuaYuePai = 2,
        EMenpaiType_XieYuePai = 3,
    }
}
