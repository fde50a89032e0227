namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_RoleName as its row type, adding no members.
  /// </summary>
  public class Tab_RoleNameProvider : DataInstance<Tab_RoleName>
  {
  }
}
