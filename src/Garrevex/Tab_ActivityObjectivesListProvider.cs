using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityObjectivesList row.
    /// </summary>
    public class Tab_ActivityObjectivesListProvider : DataInstance<Tab_ActivityObjectivesList>
    {
    }
}
