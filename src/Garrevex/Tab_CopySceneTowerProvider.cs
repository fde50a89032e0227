/*
 * Table provider for Tab_CopySceneTower rows, with all behaviour inherited from DataInstance.
 */
namespace Garrevex
{
public class Tab_CopySceneTowerProvider : DataInstance<Tab_CopySceneTower> {
}
}
