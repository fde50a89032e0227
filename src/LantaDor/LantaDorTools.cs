/*
 * Copies lists element by element into new lists. Both methods run the same loop, so for reference
 * types each copy shares the original items.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LantaDor
{
    public class LantaDorTools
    {
        //浅拷贝List
        public static List<T> GetShallowCopyList<T>(List<T> lst)
        {
            List<T> newLst = new List<T>();

            // An empty list gives an empty new list.
            int lstCount = lst.Count;
            for (int i = 0; i < lstCount; i++)
            {
                newLst.Add(lst[i]);
            }

            return newLst;
        }

        public static List<T> GetDepthCopyList<T>(List<T> lst)
        {
            List<T> newLst = new List<T>();

            int lstCount = lst.Count;
            for (int i = 0; i < lstCount; i++)
            {
                newLst.Add(lst[i]);
            }

            return newLst;
        }
    }
}
