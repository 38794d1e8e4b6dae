/*
 * Static helpers over Unity components and transforms. They find the first component of a type in
 * an array of objects and climb to the top of a transform hierarchy. They also collect components
 * from descendants, pruning the branches below matches of a given base type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TORTEVIO.Unity
{
    public sealed class F
    {
        /// <summary>
        /// A null array returns null; otherwise the first object in array order that carries Ty
        /// wins.
        /// </summary>
        public static Ty GetComponent<Ty>(GameObject[] objects) where Ty : Component
        {
            if (objects == null)
            {
                return null;
            }

            for (int i = 0; i < objects.Length; ++i)
            {
                GameObject obj = objects[i];
                Ty result = obj.GetComponent<Ty>();
                if (result != null)
                { return result; }
            }

            return null;
        }
        public static Transform RootTransform(Transform trans)
        {
            Transform p = trans;
            while (p.parent != null)
            {
                p = p.parent;
            }
            return p;
        }
        /// <summary>
        /// Collects depth-first in child order, excluding go itself. For example, A has children B
        /// (Ty, assignable to baseType) over C (Ty), and D (no Ty) over E (Ty); the result is [B,
        /// E].
        /// </summary>
        public static Ty[] GetComponentInChildrenExceptBaseTypeChild<Ty>(GameObject go, Type baseType) where Ty : Component
        {
            List<Ty> l = new List<Ty>();
            GetComponentInChildrenExceptBaseTypeChildImpl<Ty>(go.transform, baseType, ref l);
            Ty[] r = new Ty[l.Count];
            for (int i = 0; i < r.Length; ++i)
            {
                r[i] = l[i];
            }
            return r;
        }
        static void GetComponentInChildrenExceptBaseTypeChildImpl<Ty>(Transform trans, Type baseType, ref List<Ty> list) where Ty : Component
        {
            for (int i = 0; i < trans.childCount; ++i)
            {
                Transform child = trans.GetChild(i);
                Ty com = child.GetComponent<Ty>();
                if (com != null)
                {
                    list.Add(com);
                    // A baseType match keeps its own component but stops the descent into its
                    // subtree.
                    if (baseType.IsAssignableFrom(com.GetType()))
                    {
                        continue;
                    }
                }

                GetComponentInChildrenExceptBaseTypeChildImpl<Ty>(child.transform, baseType, ref list);
            }
        }
    }
}
