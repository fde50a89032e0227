/*
 * Declares an empty subclass of DataInstance for Tab_MissionDictionary rows; all behaviour is
 * inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_MissionDictionaryProvider : DataInstance<Tab_MissionDictionary>
    {    
    }
}
