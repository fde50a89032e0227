/*
 * Binds Tab_baiwanjijie2 rows to the generic DataInstance base, adding no members.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_baiwanjijie2Provider : DataInstance<Tab_baiwanjijie2>
    {
    }
}
