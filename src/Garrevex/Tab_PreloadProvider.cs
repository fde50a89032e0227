/*
 * Derives from DataInstance with Tab_Preload as its row type, adding no members.
 */
namespace Garrevex
{
  public class Tab_PreloadProvider : DataInstance<Tab_Preload>
  {
  }
}
