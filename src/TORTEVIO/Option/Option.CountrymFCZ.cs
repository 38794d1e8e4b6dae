/*
 * Lists 59 three-letter ISO 3166 country codes, alphabetically, between Global at 0 and Global2 at
 * 60. Each value matches the two-letter member with the same number in Country2; for example, USA
 * and US are both 56.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Option {
    public enum Country
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        /// <summary>
        /// Global is zero, so default(Country) is Global and not a country.
        /// </summary>
        Global,
        ARG,
        AUS,
        BEL,
        BGD,
        BGR,
        BOL,
        BRA,
        CAN,
        CHE,
        CHN,
        CIV,
        COL,
        CUB,
        CZE,
        DEU,
        DNK,
        EGY,
        ESP,
        FIN,
        FRA,
        GBR,
        GRC,
        HKG,
        HUN,
        IDN,
        IND,
        IRL,
        ISL,
        ISR,
        ITA,
        JPN,
        KOR,
        LUX,
        MEX,
        MMR,
        MUS,
        MYS,
        NGA,
        NLD,
        NOR,
        NPL,
        NZL,
        PER,
        PHL,
        POL,
        PRT,
        ROU,
        RUS,
        SAU,
        SGP,
        SWE,
        THA,
        TUR,
        TWN,
        UKR,
        USA,
        VEN,
        VNM,
        ZAF,
        Global2
    }
}
