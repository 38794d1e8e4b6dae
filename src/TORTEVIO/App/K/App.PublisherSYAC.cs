#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    /// <summary>
    /// None is zero and End is 6, bracketing five publishers.
    /// </summary>
    public enum Publisher
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        BludSkyGames,
        Ludic,
        Shark,
        CalmeRix,
        LandeVoGames,
        End
    }
}
