/*
 * Reads per-player values from PlayerData: the score field kept for each mini-game and a heart
 * count derived from how far HeartTime lies ahead of now.
 */
using System;
using UnityEngine;
using TORTEVIO.R.K;
using TORTEVIO.User.T;

namespace TORTEVIO.User
{
  public sealed class Act : Act_AutoGen
  {
    public static int GetMiniGameScore(TORTEVIO.User.T.PlayerData value, MiniGame miniGame)
    {
      switch (miniGame)
      {
        case MiniGame.Mine: return value.MiniGameScore1;
        case MiniGame.Catch: return value.MiniGameScore2;
        case MiniGame.Runner: return value.MiniGameScore3;
        case MiniGame.Star: return value.MiniGameScore4;
      }
      // A MiniGame value outside the four cases yields 0.
      return 0;
    }

    public static int GetHeart(TORTEVIO.User.T.PlayerData value)
    {
      DateTime serverTime = DateTime.UtcNow;
      TimeSpan dt = value.HeartTime - serverTime;

      if (dt.TotalSeconds < 0) return 5; // 하트 최대

      int minute = dt.Minutes;

      // While HeartTime is still ahead, each started 8-minute block of dt.Minutes removes a heart:
      // 20 minutes gives 5 - (20 / 8 + 1) = 5 - 3 = 2, and under 8 minutes gives 4.
      int heartCount = 5 - ((minute / 8) + 1);

      return heartCount;
    }
  }

  public abstract class Act_AutoGen
  {
  }
}
