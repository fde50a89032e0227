/*
 * Seeded Random subclass: equal seeds replay identical number sequences.
 */
using System;

namespace Garrevex
{
    /// <summary>
    /// 带种子的随机数发生器，RandomHelper 每个线程持有一个
    /// </summary>
    public class BingoRandom : Random
    {
        public BingoRandom(int seed) : base(seed)
        {
        }
    }
}
