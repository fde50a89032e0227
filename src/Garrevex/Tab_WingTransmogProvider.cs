/*
 * Table container for Tab_WingTransmog rows; all behavior comes from the generic DataInstance
 * base.
 */
namespace Garrevex
{
    public class Tab_WingTransmogProvider : DataInstance<Tab_WingTransmog>
    {
    }
}
