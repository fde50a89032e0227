namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_RealTimeShadowConfig as its row type, adding no members.
  /// </summary>
  public class Tab_RealTimeShadowConfigProvider : DataInstance<Tab_RealTimeShadowConfig>
  {
  }
}
