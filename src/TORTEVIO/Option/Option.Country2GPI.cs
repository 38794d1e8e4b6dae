/*
 * Lists 59 two-letter ISO 3166 country codes between Global at 0 and Gloabal2 at 60. They follow
 * the same order as the three-letter codes in Country, so the same number names the same country
 * in both: KR and KOR are both 32.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Option {
    public enum Country2
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Global,
        AR,
        AU,
        /// <summary>
        /// BE comes before BD because the order follows the three-letter codes BEL and BGD, not the
        /// two-letter ones.
        /// </summary>
        BE,
        BD,
        BG,
        BO,
        BR,
        CA,
        CH,
        CN,
        CI,
        CO,
        CU,
        CZ,
        DE,
        DK,
        EG,
        ES,
        FI,
        FR,
        GB,
        GR,
        HK,
        HU,
        ID,
        IN,
        IE,
        IS,
        IL,
        IT,
        JP,
        KR,
        LU,
        MX,
        MM,
        MU,
        MY,
        NG,
        NL,
        NO,
        NP,
        NZ,
        PE,
        PH,
        PL,
        PT,
        RO,
        RU,
        SA,
        SG,
        SE,
        TH,
        TR,
        TW,
        UA,
        US,
        VE,
        VN,
        ZA,
        Gloabal2
    }
}
