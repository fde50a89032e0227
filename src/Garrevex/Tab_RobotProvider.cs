namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_Robot as its row type, adding no members.
  /// </summary>
  public class Tab_RobotProvider : DataInstance<Tab_Robot>
  {
  }
}
