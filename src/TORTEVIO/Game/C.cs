using UnityEngine;

namespace TORTEVIO.Game {
    public class C {
        public sealed class DessertRunner {
            public const float MaxAnswerTime = 5.0f;
            public const float RunningTime = 3.0f;
            public const float WaitTime = 2.0f;
            public const int ClearScore = 2500;
            public const int BonusScore = 1500;
            public const int TimeScore = 500;
        }

        public sealed class GemStoneCatch {
            public const float MaxTime = 60.0f;
            public const float DecreaseTime = 3.0f;
            public const int MaxShowList = 50;
            public const int MaxEmergence = 5;
            public const int ComboScore = 200;
            public const int EqualScore = 500;
        }

        public sealed class GemStoneMine {
            public const float MaxTime = 100.0f;
            public const float DecreaseTime = 8.0f;
            public const int TimeScore = 1000;
            public const int EqualScore = 5000;
            public const int MaxPair = 20;
            public const int NazarCount = 2;
            public const int MaxBoxCount = 42;
        }

        public sealed class PenguinHouse {
            public static readonly int[] PhaseCombo = {
                20,
                40,
            };
            public const float MaxTime = 60.0f;
            public const float DecreaseTime = 1.0f;
            public const float ValidCombo = 5.0f;
            public const int ComboScore = 20;
            public const int EqualScore = 50;
        }

        public sealed class ShiningStar {
            public const float PhaseDelay = 30.0f;
            public const float DropDelay = 0.5f;
            public const float DecreaseDropDelay = 0.03f;
            public const int PhaseScore = 2000;
            public const int GoldScore = 1000;
            public const int SilverScore = 300;
            public const int GoldStarRate = 1;
            public const int SilverStarRate = 5;
            public const int BadObjectRate = 6;
            public const int AllRate = GoldStarRate + SilverStarRate + BadObjectRate;

            public static int GetMaxAmount(float time) {
                int count = 1;
                float dropDelay = DropDelay;
                float nextPhaseTime = 0;
                while (time > 0) {
                    time -= dropDelay;
                    if (time > 0) {
                        ++count;
                        nextPhaseTime += dropDelay;
                        if (nextPhaseTime > PhaseDelay) {
                            nextPhaseTime -= PhaseDelay;
                            if (dropDelay > DecreaseDropDelay) { dropDelay -= DecreaseDropDelay; }
                        }
                    }
                }
                return count;
            }
        }

        public static int GetAccumulateNumber(int targetNum) {
            int accumulate = 0;
            if (targetNum <= 0) { return accumulate; }
            for (int i = 0; i <= targetNum; ++i) {
                accumulate += i;
            }
            return accumulate;
        }

        public const int MaxLocalRanking = 30;
        public const int HeartDelayMinute = 8;
        public const int MaxHeart = 5;
        public const int MaxMintue = MaxHeart * HeartDelayMinute;
        public const int MaxCaution = 3;
        public const int DivideValue = 100000;
        public const int MaxLife = 3;

#if UNITY_ANDROID || UNITY_IOS
        public const string BugReportAddress = "https://form.office.naver.com/form/responseView.cmd?formkey=YOUR_FORM_KEY&sourceId=urlshare";
#elif UNITY_STANDALONE_WIN || UNITY_EDITOR
        public const string BugReportAddress = "https://form.office.naver.com/form/responseView.cmd?formkey=YOUR_FORM_KEY&sourceId=urlshare_w";
#endif
    }
}
