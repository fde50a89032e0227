namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MissionDelivery rows, adding no members.
    /// </summary>
    public class Tab_MissionDeliveryProvider : DataInstance<Tab_MissionDelivery>
    {
    }
}
