namespace Garrevex
{
  /// <summary>
  /// Derives from DataInstance with Tab_RankType as its row type, adding no members.
  /// </summary>
  public class Tab_RankTypeProvider : DataInstance<Tab_RankType>
  {
  }
}
