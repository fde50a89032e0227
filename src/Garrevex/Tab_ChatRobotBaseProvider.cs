namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_ChatRobotBase rows and declares no members of its own.
    /// </summary>
    public class Tab_ChatRobotBaseProvider : DataInstance<Tab_ChatRobotBase>
    {
    
    }
}
