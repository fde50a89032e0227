namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_SceneCullingParam as its row type, adding no members.
  /// </summary>
  public class Tab_SceneCullingParamProvider : DataInstance<Tab_SceneCullingParam>
  {
  }
}
