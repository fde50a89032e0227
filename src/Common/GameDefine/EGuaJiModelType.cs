/*
 * One model type, EGuaJiModelType_Default, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum EGuaJiModelType
    {
        EGuaJiModelType_Default = 0,
    }
}
