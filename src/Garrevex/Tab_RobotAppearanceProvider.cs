namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_RobotAppearance as its row type, adding no members.
  /// </summary>
  public class Tab_RobotAppearanceProvider : DataInstance<Tab_RobotAppearance>
  {
  }
}
