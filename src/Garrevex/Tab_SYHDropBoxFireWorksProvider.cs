/*
 * Declares the DataInstance type for Tab_SYHDropBoxFireWorks rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_SYHDropBoxFireWorksProvider : DataInstance<Tab_SYHDropBoxFireWorks>
    {
    }
}
