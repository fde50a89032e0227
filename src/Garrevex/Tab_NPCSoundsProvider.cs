/*
 * Declares an empty subclass of DataInstance for Tab_NPCSounds rows; all behaviour is inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_NPCSoundsProvider : DataInstance<Tab_NPCSounds>
    {    
    }
}
