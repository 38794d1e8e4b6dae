/*
 * Lists five option settings; SFX is zero and LowMode is last at 4.
 */
namespace TORTEVIO.Option
{
    public enum OptionType
    {
        SFX,
        BGM,
        PushMsg,
        Vibrate,
        LowMode  // Optimization     // 성능 최적화설정 
    }
}
