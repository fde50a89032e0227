using Garrevex;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Common;

namespace Garrevex
{
    /// <summary>
    /// Table container for the firework drop box rows.
    /// </summary>
    public class Tab_SYHDropBoxFireWorksProvider : DataInstance<Tab_SYHDropBoxFireWorks>
    {
    }
}
