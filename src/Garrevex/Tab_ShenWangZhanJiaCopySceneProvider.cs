namespace Garrevex
{
    /// <summary>
    /// Typed provider for Tab_ShenWangZhanJiaCopyScene rows; every member comes from DataInstance.
    /// </summary>
    public class Tab_ShenWangZhanJiaCopySceneProvider : DataInstance<Tab_ShenWangZhanJiaCopyScene>
    {
    }
}
