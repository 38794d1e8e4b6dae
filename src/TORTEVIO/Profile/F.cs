/*
 * Begin and End take a category and a trace name, and both have empty bodies, so calls have no
 * effect.
 */
using UnityEngine;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Profile
{
    public static class F
    {
        public static void Begin(string category, string traceName)
        {
        }


        public static void End(string category, string traceName)
        {
        }
    }
}
