/*
 * Table provider for Tab_CopySceneStageDic rows, with all behaviour inherited from DataInstance.
 */
namespace Garrevex
{
public class Tab_CopySceneStageDicProvider : DataInstance<Tab_CopySceneStageDic> {
}
}
