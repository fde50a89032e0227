/*
 * Declares an empty subclass of DataInstance for Tab_OperateResultTips rows; all behaviour is
 * inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_OperateResultTipsProvider : DataInstance<Tab_OperateResultTips>
    {    
    }
}
