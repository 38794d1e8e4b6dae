/*
 * Holds send settings: a 6000 timeout, at most 8 tries, and three error-handler fields left null
 * until assigned.
 */
using T.Service;
using UnityEngine;

namespace P
{
    public sealed class PacketPolicy
    {
        public int TimeOut = 6000; // 6초
        public int MaxTryCount = 8;

        public HandleUnknonwError HandleUnknonwError;
        public HandleHttpError HandleHttpError;

        public HandleHttpErrorMaxTry HandleHttpErrorMaxTry;
    }
}
