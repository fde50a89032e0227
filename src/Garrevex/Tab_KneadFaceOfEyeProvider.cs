/*
 * Binds DataInstance to Tab_KneadFaceOfEye rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_KneadFaceOfEyeProvider : DataInstance<Tab_KneadFaceOfEye>
    {
    }
}
