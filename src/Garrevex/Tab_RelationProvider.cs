namespace Garrevex
{
    /// <summary>
    /// Tab_RelationProvider
    /// </summary>
    public class Tab_RelationProvider : DataInstance<Tab_Relation>
    {

    }//End Tab_RelationProvider
}//End namespace
