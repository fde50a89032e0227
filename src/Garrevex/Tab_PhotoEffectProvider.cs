/*
 * Declares an empty subclass of DataInstance for Tab_PhotoEffect rows; all behaviour is inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_PhotoEffectProvider : DataInstance<Tab_PhotoEffect>
    {    
    }
}
