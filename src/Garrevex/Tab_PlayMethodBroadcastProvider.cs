/*
 * Derives from DataInstance with Tab_PlayMethodBroadcast as its row type, adding no members.
 */
namespace Garrevex
{
  public class Tab_PlayMethodBroadcastProvider : DataInstance<Tab_PlayMethodBroadcast>
  {
  }
}
