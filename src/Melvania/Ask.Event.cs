/*
 * Keeps one counter per EventType as a decimal digit of PlayerData.EventCount, using the enum's
 * numeric value as the digit position counted from the right.
 */
using System;
using T;
using T.Data;
using UnityEngine;

namespace Melvania
{
    public sealed partial class Ask
    {
        public sealed class Event
        {
            public enum EventType
            {
                None,

                리뷰,
                첫_로그인,

                샛별60개_1회한정,
                샛별100개_1회한정,
                샛별200개_1회한정,
                샛별400개_1회한정,

                End,
            }

            public static int GetEventCount(PlayerData playerData, EventType eventType)
            {
                // None is 0, which is not a valid position, so it always reads 0 and writes for it
                // are ignored; a count outside 0-9 is dropped by MakeNPositionNumber and the
                // stored value stays as it was.
                var count = Math.NPositionNumber(playerData.EventCount, (int)eventType);
                return count;
            }

            public static void SetEventCount(PlayerData playerData, EventType eventType, int count)
            {
                var eventCount = Math.MakeNPositionNumber(playerData.EventCount, (int)eventType, count);
                playerData.EventCount = eventCount;
            }
        }
    }
}
