/*
 * Declares an empty subclass of DataInstance for Tab_OfflineCompetitionPlayerShowPostion rows; all
 * behaviour is inherited.
 */
using Garrevex;

namespace Garrevex
{
    public class Tab_OfflineCompetitionPlayerShowPostionProvider : DataInstance<Tab_OfflineCompetitionPlayerShowPostion>
    {    
    }
}
