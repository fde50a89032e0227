/*
 * Gives each thread its own seeded random source and builds on it picks of distinct integers from
 * a range and weighted choices from a list. Instance creates the per-thread object lazily on first
 * use in a thread. Seeds come from a shared counter that Interlocked bumps atomically, so threads
 * that start together still get different seeds.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Garrevex
{
	public class RandomHelper
	{
		private static int _seed = Environment.TickCount;
		[ThreadStatic] // 使用线程静态变量
		private static RandomHelper _randomHelper;

		private readonly BingoRandom _random;

		// 单例实例，使用线程静态变量 `_randomHelper`
		public static RandomHelper Instance
		{
			get
			{
				if (_randomHelper == null)
				{
					_randomHelper = new RandomHelper(Interlocked.Increment(ref _seed));
				}
				return _randomHelper;
			}
		}

		private RandomHelper(int seed)
		{
			_random = new BingoRandom(seed);
		}

		#region Access
		public int NextInt()
		{
			return _random.Next();
		}

		public double NextDouble()
		{
			return _random.NextDouble();
		}

		public int Range(int nMin, int nMax)
		{
			return _random.Next(nMin, nMax);
		}

		public int RangeMillion()
		{
			return Range(0, 1000000);
		}

		/// <summary>
		/// Partial Fisher-Yates: each pick takes a random slot among the untaken values, moves the
		/// last untaken value into that slot and shrinks the range by one, so no value repeats. If
		/// n exceeds the range, the whole sorted array is returned instead, e.g. min 1, max 5, n 7
		/// gives 1..5.
		/// </summary>
		public int[] RandomArray(int min, int max, int n)
		{
			var nRange = max - min + 1;
			if (max < min)
			{
				return null;
			}

			int[] arry = new int[nRange];
			for (int i = min; i < min + nRange; i++)
			{
				arry[i - min] = i;
			}
			if (n > nRange)
			{
				return arry;
			}

			int[] returnArry = new int[n];
			var nSize = 0;
			for (int i = 0; i < returnArry.Length; i++)
			{
				nSize = Math.Abs(NextInt() % nRange--);
				returnArry[i] = arry[nSize];
				arry[nSize] = arry[nRange];
			}

			return returnArry;
		}

		// 创建由0到（给定最大数）之间不重复的n个数字数组
		public int[] RandomArrayNew(int max, int n)
		{
			if (max < 0)
			{
				return null;
			}

			var nRange = max + 1;
			// When n exceeds the range, values repeat cyclically: max 2 and n 5 give 0,1,2,0,1,
			// and max 0 gives all zeros.
			if (n > nRange)
			{
				int[] returnArry1 = new int[n];
				for (int i = 0; i < n; i++)
				{
					if (max > 0)
					{
						returnArry1[i] = (i % nRange);
					}
					else
					{
						returnArry1[i] = 0;
					}
				}
				return returnArry1;
			}

			int[] arry = new int[nRange];
			for (int i = 0; i < nRange; i++)
			{
				arry[i] = i;
			}

			int[] returnArry = new int[n];
			for (int i = 0; i < returnArry.Length; i++)
			{
				var nSize = Math.Abs(NextInt() % nRange--);
				returnArry[i] = arry[nSize];
				arry[nSize] = arry[nRange];
			}

			return returnArry;
		}

		/// <summary>
		/// 给定int权重的列表，当其值为0时被忽略，请保证非0元素大于0
		///</summary>
		public T RandomWeight<T>(List<WeightItem<T>> list)
		{
			int index = 0;
			int sum = 0;
			// 求出权重的总和
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].Weight > 0) // 当权重为0时视为不随机到
				{
					sum += list[i].Weight;
				}
			}
			// k falls in [0, sum); walking the list subtracts each weight until k lands inside
			// one, so weight 3 out of a sum of 10 wins 3 times in 10, and a zero weight is passed
			// over because k < 0 never holds.
			int k = _random.Next(sum);
			for (int i = 0; i < list.Count; i++)
			{
				if (k < list[i].Weight)
				{
					index = i;
					break;
				}
				k = k - list[i].Weight;
			}
			return list[index].Data;
		}

		#endregion
	}

	public class WeightItem<T>
	{
		public int Weight { get; set; }

		public T Data { get; set; }

		public WeightItem(int w, T t)
		{
			Weight = w;
			Data = t;
		}
	}
}
