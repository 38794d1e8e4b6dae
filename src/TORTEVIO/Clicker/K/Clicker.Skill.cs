/*
 * Lists nineteen skill kinds between None and End. They are numbered in declaration order from
 * MasterDamagePercentUp at 1.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Clicker.K {
    public enum Skill
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        MasterDamagePercentUp,
        MasterDamageUpByGuardianDamagePlus,
        GuardianPercentUp,
        GuardianBigPercentUp,
        GuardianWeaponDamagePlus,
        GuardiansPercentUp,
        GuardianAndMasterPercentUp,
        MasterCriticalUp,
        MasterCriticalDamageUp,
        MimicItemMinLevelUp,
        GoldBoxUp,
        WeaponRankUp,
        TargetGuardianPercentUp,
        PlatinumGuardianPercentUp,
        /// <summary>
        /// Two names mix Korean into the identifier: MasterDamageUpBy요정DPS at 15 and PercentUp악마DPS
        /// at 17. Any lookup by name has to match them exactly.
        /// </summary>
        MasterDamageUpBy요정DPS,
        IncreaseLevelValue,
        PercentUp악마DPS,
        TargetAndMinePercentUp,
        WeaponPlusAndPercentUp,
        /// <summary>
        /// End is 20, one past WeaponPlusAndPercentUp at 19.
        /// </summary>
        End
    }
}
