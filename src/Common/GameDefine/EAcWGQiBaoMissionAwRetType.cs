/*
 * One result value, Success, which is zero; no other result is named.
 */
namespace Games.GlobeDefine
{
    public enum EAcWGQiBaoMissionAwRetType
    {
        Success = 0,
    }
}
