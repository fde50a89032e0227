using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the recharge tier rows.
    /// </summary>
    public class Tab_SYHJingXiShiKeBaseProvider : DataInstance<Tab_SYHJingXiShiKeBase>
    {
    }
}
