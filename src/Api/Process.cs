using System.Collections.Generic;

namespace Api
{
    /// <summary>
    /// Named signals between running parts of the game. A signal wakes only what is already
    /// waiting on it (Wait.Signal); nothing is kept for a waiter that starts later.
    /// </summary>
    public sealed class Process
    {
        /// <summary>
        /// How many times each signal has been sent so far.
        /// </summary>
        static Dictionary<string, int> gSendCounts = new Dictionary<string, int>();

        public static void SendSignal(string signal)
        {
            int count;
            gSendCounts.TryGetValue(signal, out count);
            gSendCounts[signal] = count + 1;
        }

        /// <summary>
        /// The signal a component sends when its start-up is complete; its name is
        /// Utl.String.ScriptInitComplete of the type.
        /// </summary>
        public static void SendSignal<Ty>()
        {
            SendSignal(Utl.String.ScriptInitComplete(typeof(Ty)));
        }

        public static int SendCount(string signal)
        {
            int count;
            gSendCounts.TryGetValue(signal, out count);
            return count;
        }
    }
}
