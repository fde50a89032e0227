/*
 * Binds DataInstance to Tab_KneadFaceFakeObjMovePos rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_KneadFaceFakeObjMovePosProvider : DataInstance<Tab_KneadFaceFakeObjMovePos>
    {
    }
}
