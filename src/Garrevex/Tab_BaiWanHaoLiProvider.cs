/*
 * Binds Tab_BaiWanHaoLi rows to the generic DataInstance base, adding no members.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_BaiWanHaoLiProvider : DataInstance<Tab_BaiWanHaoLi>
    {
    }
}
