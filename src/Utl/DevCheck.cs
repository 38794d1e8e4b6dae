/*
 * Static helpers in the Utl namespace that accept an object or MonoBehaviour instance; every
 * method body is empty, so calling any of them leaves program state unchanged.
 */
using UnityEngine;

namespace Utl
{
    public sealed class F
    {
        public static void NoUse(object obj)
        {
        }
    }

    public sealed class DevCheck
    {
        public static void AssertSingtonInstanceMustBeNull<T>(T instance) where T : MonoBehaviour
        {
        }
        public static void AssertSingtonInstanceMustBeInitialized<T>(T instance) where T : MonoBehaviour
        {

        }
        public static void AssertNotExisetInstance<T>(T instance) where T : class
        {
        }
    }
}
