/*
 * Specializes the generic DataInstance for Tab_LevelSealItemExp rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_LevelSealItemExpProvider : DataInstance<Tab_LevelSealItemExp>
    {
    }
}
