/*
 * Declares an empty subclass of DataInstance for Tab_MountBindPoint rows; all behaviour is
 * inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_MountBindPointProvider : DataInstance<Tab_MountBindPoint>
    {    
    }
}
