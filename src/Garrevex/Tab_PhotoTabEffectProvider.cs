/*
 * Declares an empty subclass of DataInstance for Tab_PhotoTabEffect rows; all behaviour is
 * inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_PhotoTabEffectProvider : DataInstance<Tab_PhotoTabEffect>
    {    
    }
}
