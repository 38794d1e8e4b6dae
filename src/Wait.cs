using UnityEngine;

/// <summary>
/// Yield instructions for coroutines: a span of game time, or the next sending of a named signal
/// (Api.Process.SendSignal).
/// </summary>
public sealed class Wait
{
    public static WaitForSeconds Seconds(float seconds)
    {
        return new WaitForSeconds(seconds);
    }

    /// <summary>
    /// Waits until the signal is sent after this call; a signal sent before it does not count.
    /// </summary>
    public static CustomYieldInstruction Signal(string signal)
    {
        return new SignalWait(signal);
    }

    /// <summary>
    /// Waits for the start-up signal of component Ty (Api.Process.SendSignal&lt;Ty&gt;).
    /// </summary>
    public static CustomYieldInstruction Signal<Ty>()
    {
        return Signal(Utl.String.ScriptInitComplete(typeof(Ty)));
    }

    sealed class SignalWait : CustomYieldInstruction
    {
        readonly string _signal;
        readonly int _sendCountAtStart;

        public SignalWait(string signal)
        {
            _signal = signal;
            _sendCountAtStart = Api.Process.SendCount(signal);
        }

        public override bool keepWaiting
        {
            get { return Api.Process.SendCount(_signal) == _sendCountAtStart; }
        }
    }
}
