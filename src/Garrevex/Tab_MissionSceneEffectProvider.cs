/*
 * Declares an empty subclass of DataInstance for Tab_MissionSceneEffect rows; all behaviour is
 * inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_MissionSceneEffectProvider : DataInstance<Tab_MissionSceneEffect>
    {    
    }
}
