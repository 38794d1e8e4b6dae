/*
 * Refreshes a player's daily and login timestamps from the current UTC time, with
 * Common.KoreaTimeOneDayPassed deciding whether a day has passed.
 */
using System;
using Utl;
using T.Data;

namespace Melvania
{
  public class Updater
  {
    public static PlayerData ResetAboutDaily(PlayerData playerData)
    {
      DateTime serverTime = DateTime.UtcNow;

      if (Common.KoreaTimeOneDayPassed(playerData.DayTime, serverTime))
      {
        // 하루가 지났으면
        playerData.DayTime = serverTime;
      }
      return playerData;
    }

    public static PlayerData ResetAboutLogin(PlayerData playerData,
      out bool isOneDayPassed)
    {
      DateTime serverTime = DateTime.UtcNow;

      // The check runs before LoginTime is overwritten below; afterwards it would compare the
      // current time with itself.
      bool flag = Common.KoreaTimeOneDayPassed(playerData.LoginTime, serverTime);

      isOneDayPassed = flag;

      playerData.LoginTime = serverTime;

      return playerData;
    }
  }
}
