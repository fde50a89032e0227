/*
 * Declares an empty subclass of DataInstance for Tab_OptionType rows; all behaviour is inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_OptionTypeProvider : DataInstance<Tab_OptionType>
    {    
    }
}
