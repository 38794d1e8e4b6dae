/*
 * Contract for objects updated with a TimeSpan difference on each heartbeat.
 */
using System;

namespace BestHTTP.Extensions
{
    public interface IHeartbeat
    {
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
