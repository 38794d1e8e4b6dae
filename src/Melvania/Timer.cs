namespace Melvania
{
    /// <summary>
    /// Frame time for the game. In the Pause state the time that moves the games
    /// (DependanceAnimation) stands still; the UI time (Default) keeps running.
    /// </summary>
    public sealed class Timer
    {
        public enum Type
        {
            Default,
            DependanceAnimation,
        }

        public enum State
        {
            Default,
            Pause,
        }

        static State gState = State.Default;

        public static void SetState(State state)
        {
            gState = state;
        }

        public static State GetState()
        {
            return gState;
        }

        public static float DeltaTime(Type type)
        {
            if (type == Type.DependanceAnimation && gState == State.Pause)
            {
                return 0.0f;
            }
            return UnityEngine.Time.deltaTime;
        }
    }
}
