using System;
using System.Collections.Generic;
using UnityEngine;

namespace Games.ImpactModle
{
    public class ClientImpactInfo
    {
    }
}
