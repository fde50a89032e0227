namespace Garrevex
{
    public enum ESceneClassType
    {
        EScene_Prison = 0,
    }
}
