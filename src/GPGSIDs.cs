/*
 * Holds one achievement identifier string as a compile-time constant.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string achievement_testach = "YOUR_ACHIEVEMENT_ID";
}
