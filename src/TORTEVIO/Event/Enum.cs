/*
 * Classifies event Header values into Sort categories by integer range. Each nested class holds a
 * Begin and End bound, both excluded, and HeaderToSort tests every range and returns the matching
 * category or Sort.None.
 */
using System;
using UnityEngine;
using TORTEVIO.Event.K;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Event
{
    public class Enum
    {
        public static class Act
        {
            public static int Begin { get { return 10000; } }
            public static int End { get { return 10001; } }

            /// <summary>
            /// Begin 10000 and End 10001 are adjacent and both excluded, so no integer value
            /// passes; the Game, ResourceData and Scene ranges are built the same way.
            /// </summary>
            public static bool IsValid(Header header) { return (int)header > Begin && (int)header < End; }
        }
        public static class Game
        {
            public static int Begin { get { return 20000; } }
            public static int End { get { return 20001; } }

            public static bool IsValid(Header header) { return (int)header > Begin && (int)header < End; }
        }
        public static class ResourceData
        {
            public static int Begin { get { return 30000; } }
            public static int End { get { return 30001; } }

            public static bool IsValid(Header header) { return (int)header > Begin && (int)header < End; }
        }
        public static class Scene
        {
            public static int Begin { get { return 40000; } }
            public static int End { get { return 40001; } }

            public static bool IsValid(Header header) { return (int)header > Begin && (int)header < End; }
        }
        public static class UI
        {
            public static int Begin { get { return 50000; } }
            /// <summary>
            /// With End 50004, the UI range admits 50001, 50002 and 50003.
            /// </summary>
            public static int End { get { return 50004; } }

            public static bool IsValid(Header header) { return (int)header > Begin && (int)header < End; }
        }

        /// <summary>
        /// Each later check overwrites sort only on a match, and the ranges do not overlap, so at
        /// most one applies: header 50002 passes only UI.IsValid and yields Sort.UI, while 12345
        /// matches none and yields Sort.None.
        /// </summary>
        public static Sort HeaderToSort(Header header)
        {
            Sort sort = Sort.None;

            sort = Act.IsValid(header) == true ? Sort.Act : sort;
            sort = Game.IsValid(header) == true ? Sort.Game : sort;
            sort = ResourceData.IsValid(header) == true ? Sort.ResourceData : sort;
            sort = Scene.IsValid(header) == true ? Sort.Scene : sort;
            sort = UI.IsValid(header) == true ? Sort.UI : sort;

            return sort;
        }
    }
}
