/*
 * Derives from DataInstance with Tab_PlayerHeadInfoCfg as its row type, adding no members.
 */
namespace Garrevex
{
  public class Tab_PlayerHeadInfoCfgProvider : DataInstance<Tab_PlayerHeadInfoCfg>
  {
  }
}
