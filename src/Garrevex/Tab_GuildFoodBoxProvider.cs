using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Table container for Tab_GuildFoodBox rows; adds nothing to
    /// DataInstance&lt;Tab_GuildFoodBox&gt;.
    /// </summary>
    public class Tab_GuildFoodBoxProvider : DataInstance<Tab_GuildFoodBox>
    {
    };
}
