/// <summary>
/// Conversions between the game's types, ids and keys.
/// </summary>
public sealed class Casting
{
    /// <summary>
    /// The PlayerPrefs key under which data of the given type is saved: its full type name, e.g.
    /// "S.LocalDisk" or "T.Data.PlayerData".
    /// </summary>
    public static string TypeToDiskKey(System.Type type)
    {
        return type.FullName;
    }

    /// <summary>
    /// The account kind from the id's prefix (C.Game.IdPrefixes, indexed by CA): "AP_" Apple,
    /// "GU_" Guest, no prefix Google.
    /// </summary>
    public static TORTEVIO.Server.CA GetCAFromUserId(string userId)
    {
        for (int i = (int)TORTEVIO.Server.CA.End - 1; i > (int)TORTEVIO.Server.CA.Google; --i)
        {
            if (userId != null && userId.StartsWith(C.Game.IdPrefixes[i], System.StringComparison.Ordinal))
            {
                return (TORTEVIO.Server.CA)i;
            }
        }
        return TORTEVIO.Server.CA.Google;
    }
}
