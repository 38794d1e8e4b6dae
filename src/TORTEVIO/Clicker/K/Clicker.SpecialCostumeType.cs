/*
 * Lists four costume kinds with no None member, so RaidGrade1 is zero; End is 4, equal to their
 * count.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Clicker.K {
    public enum SpecialCostumeType
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        RaidGrade1,
        RaidGrade2,
        Limit,
        GameCoin,
        End
    }
}
