namespace Melvania
{
    /// <summary>
    /// Start-up steps in the order the boot reaches them; StepN has the value N. The other names
    /// mark what is ready from that step on and share the value of the step that provides it.
    /// </summary>
    public enum StartStep
    {
        None = 0,
        Step1_FoundationComplete = 1,
        Step2_GameSystemComplete = 2,
        Step3_LoadScene = 3,
        Step4_VersionChecking = 4,
        Step6_LoginGoogle = 6,
        Step7_ReadUserDataLocal = 7,
        Step9_WaitSceneLoadComplete = 9,
        Step10_WaitLoadingPanelToInGame = 10,
        Step11_CompleteAll = 11,

        /// <summary>
        /// The language table and the option data are loaded at Step2.
        /// </summary>
        S002_Lang = Step2_GameSystemComplete,
        Step02_CdnCheck = Step2_GameSystemComplete,
        /// <summary>
        /// The server answered the version check.
        /// </summary>
        WebInit = 5,
        /// <summary>
        /// The Login packet was answered (set by GameManager.Login).
        /// </summary>
        TryCompleteLogin = 8,
        /// <summary>
        /// User data is complete once login has finished.
        /// </summary>
        S010_UserData = Step10_WaitLoadingPanelToInGame,
        S2_1000_Started = Step11_CompleteAll,
    }

    /// <summary>
    /// Current start-up step and the loading percent that goes with it.
    /// </summary>
    public sealed class Starter
    {
        public sealed class K
        {
            public sealed class Step
            {
                /// <summary>
                /// Start-up is done and the game waits only for the player.
                /// </summary>
                public const StartStep Inited = StartStep.Step10_WaitLoadingPanelToInGame;
                /// <summary>
                /// Login, nickname and country are done.
                /// </summary>
                public const StartStep LoginOk = StartStep.Step9_WaitSceneLoadComplete;
            }
        }

        static StartStep gStartStep = StartStep.None;
        static float gPercent = 0.0f;

        public static void SetStartStep(StartStep step, float percent, string detail = "")
        {
            gStartStep = step;
            gPercent = percent;
        }

        public static StartStep GetStartStep()
        {
            return gStartStep;
        }

        /// <summary>
        /// 0..1, the share of start-up done at the current step.
        /// </summary>
        public static float GetCurrentPercent()
        {
            return gPercent;
        }
    }
}
