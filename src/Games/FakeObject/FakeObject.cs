using System;
using System.Collections.Generic;
using UnityEngine;

namespace Games.FakeObject
{
    public class FakeObject
    {
    }
}
