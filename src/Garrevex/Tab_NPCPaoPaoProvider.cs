/*
 * Declares an empty subclass of DataInstance for Tab_NPCPaoPao rows; all behaviour is inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_NPCPaoPaoProvider : DataInstance<Tab_NPCPaoPao>
    {    
    }
}
