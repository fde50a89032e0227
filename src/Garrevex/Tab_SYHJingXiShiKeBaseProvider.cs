/*
 * Declares the DataInstance type for Tab_SYHJingXiShiKeBase rows, with no members of its own.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class Tab_SYHJingXiShiKeBaseProvider : DataInstance<Tab_SYHJingXiShiKeBase>
    {
    }
}
