using System;
using System.Collections.Generic;
using System.Linq;

namespace TORTEVIO.Collections
{
    /// <summary>
    ///  collection에 있는 function은 배열 또는 list 에 대한 function.
    ///  이함수는 객체를 인수로 받아서 객체에 대한 동작을 함.
    /// </summary>
    public static class F
    {
        /// <summary>
        /// list 셈플링.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int BinarySearch<Ty>(List<Ty> list, int key) where Ty : TORTEVIO.T.Int32Key
        {
            int result = -1;

            if (list == null)
            {
                return result;
            }

            int beginIndex = 0;
            // lastIndex starts at Count, one past the end, so a center landing on Count is treated
            // as not found.
            int lastIndex = list.Count;
            while (beginIndex <= lastIndex)
            {
                // find center
                int centerIndex = (beginIndex + lastIndex) / 2;
                if (centerIndex == list.Count)
                {
                    return -1;
                }

                // equal head.
                if (key == list[centerIndex].Key())
                {
                    result = centerIndex;
                    break;
                }

                // move next
                if (list[centerIndex].Key() > key)
                {
                    lastIndex = centerIndex - 1;
                }
                else
                {
                    beginIndex = centerIndex + 1;
                }
            }

            return result;
        }

        /// <summary>
        /// list 셈플링.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int BinarySearch<Ty>(List<Ty> list, long key) where Ty : TORTEVIO.T.Int64Key
        {
            if (list == null)
            {
                return -1;
            }

            int beginIndex = 0;
            int lastIndex = list.Count;
            int result = -1;
            while (beginIndex <= lastIndex)
            {
                // find center
                int centerIndex = (beginIndex + lastIndex) / 2;
                if (centerIndex == list.Count)
                {
                    return -1;
                }

                // equal head.
                if (key == list[centerIndex].Key())
                {
                    result = centerIndex;
                    break;
                }

                // move next
                if (list[centerIndex].Key() > key)
                {
                    lastIndex = centerIndex - 1;
                }
                else
                {
                    beginIndex = centerIndex + 1;
                }
            }

            return result;
        }

        /// <summary>
        ///  list 셈플링.
        /// </summary>
        /// <typeparam name="Ty"> string을 갖는 클래스 </typeparam>
        /// <param name="list">탐색 할 리스트</param>
        /// <param name="key">찾을 값</param>
        /// <returns></returns>
        public static int BinarySearch<Ty>(List<Ty> list, string key) where Ty : TORTEVIO.T.StringKeyOld
        {
            if (list == null || list.Count == 0)
            {
                return -1;
            }

            int beginIndex = 0;
            int lastIndex = list.Count;
            int result = -1;

            while (beginIndex <= lastIndex)
            {
                // find center
                int centerIndex = (beginIndex + lastIndex) / 2;
                if (centerIndex == list.Count)
                {
                    return -1;
                }

                if (centerIndex >= list.Count)
                {
                    return -1;
                }

                // equal head.
                if (key == list[centerIndex].Key)
                {
                    result = centerIndex;
                    break;
                }

                // move next
                if (list[centerIndex].Key.CompareTo(key) > 0)
                {
                    lastIndex = centerIndex - 1;
                }
                else
                {
                    beginIndex = centerIndex + 1;
                }
            }

            return result;
        }

        /// <summary>
        ///  list 정렬 Int32Key 버젼.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SortInt32<Ty>(List<Ty> list) where Ty : TORTEVIO.T.Int32Key
        {
            // List.Sort is not stable, so items with equal keys can end up in any order.
            list.Sort(Int32KeyCompare);
        }

        /// <summary>
        ///  list 정렬 Int32Key 버젼 Reverse.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SorttInt32Reverse<Ty>(List<Ty> list) where Ty : TORTEVIO.T.Int32Key
        {
            list.Sort(Int32KeyCompareReverse);
        }

        /// <summary>
        ///  list 정렬 Int64Key 버젼.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SortInt64<Ty>(List<Ty> list) where Ty : TORTEVIO.T.Int64Key
        {
            list.Sort(Int64KeyCompare);
        }

        /// <summary>
        ///  list 정렬 Int64Key 버젼 Reverse.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SortInt64Reverse<Ty>(List<Ty> list) where Ty : TORTEVIO.T.Int64Key
        {
            list.Sort(Int64KeyCompareReverse);
        }

        /// <summary>
        ///  list 정렬 StringKey 버젼.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SortString<Ty>(List<Ty> list) where Ty : TORTEVIO.T.StringKeyOld
        {
            list.Sort(StringKeyCompare);
        }

        /// <summary>
        ///  list 정렬 StringKey 버젼 Reverse.
        /// </summary>
        /// <typeparam name="Ty"></typeparam>
        /// <param name="list"></param>
        public static void SortStringReverse<Ty>(List<Ty> list) where Ty : TORTEVIO.T.StringKeyOld
        {
            list.Sort(StringKeyCompareReverse);
        }

        private static int Int32KeyCompare<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.Int32Key
        {
            return lhs.Key().CompareTo(rhs.Key());
        }

        private static int Int32KeyCompareReverse<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.Int32Key
        {
            return rhs.Key().CompareTo(lhs.Key());
        }

        private static int Int64KeyCompare<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.Int64Key
        {
            return lhs.Key().CompareTo(rhs.Key());
        }

        private static int Int64KeyCompareReverse<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.Int64Key
        {
            return rhs.Key().CompareTo(lhs.Key());
        }

        private static int StringKeyCompare<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.StringKeyOld
        {
            return lhs.Key.CompareTo(rhs.Key);
        }

        private static int StringKeyCompareReverse<Ty>(Ty lhs, Ty rhs) where Ty : TORTEVIO.T.StringKeyOld
        {
            return rhs.Key.CompareTo(lhs.Key);
        }
    }
}
