namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_PropertyIntro as its row type, adding no members.
  /// </summary>
  public class Tab_PropertyIntroProvider : DataInstance<Tab_PropertyIntro>
  {
  }
}
