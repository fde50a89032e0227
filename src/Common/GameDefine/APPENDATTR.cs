/*
 * One-member enum: EXPPLUSPROP is its only value, zero.
 */
namespace Games.GlobeDefine
{
    public enum APPENDATTR
    {
        EXPPLUSPROP = 0,
    }
}
