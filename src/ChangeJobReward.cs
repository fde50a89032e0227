/*
 * Base for change-job reward panels, each filled through Init from a Tab_ChangeJobBase row.
 */
using Garrevex;

public class ChangeJobReward : ComponentBase
{
    public virtual void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        
    }
}
