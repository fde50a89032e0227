/*
 * Derives from DataInstance with Tab_PicturePuzzle as its row type, adding no members.
 */
namespace Garrevex
{
  public class Tab_PicturePuzzleProvider : DataInstance<Tab_PicturePuzzle>
  {
  }
}
