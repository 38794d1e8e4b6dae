/*
 * Lists two ad kinds after None: ChargeVenus at 1 and GameContinue at 2.
 */
namespace TORTEVIO.Server
{
    public enum AdsType
    {
        None,
        ChargeVenus,


        GameContinue
    }
}
