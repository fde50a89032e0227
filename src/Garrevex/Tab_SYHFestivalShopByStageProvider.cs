using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the festival shop rows.
    /// </summary>
    public class Tab_SYHFestivalShopByStageProvider : DataInstance<Tab_SYHFestivalShopByStage>
    {
    }
}
