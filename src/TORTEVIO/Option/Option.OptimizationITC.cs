/*
 * Lists two performance levels; Default is zero, so an unset value means Default.
 */
namespace TORTEVIO.Option
{
    // 성능 최적화 
    public enum Optimization
    {
        Default,
        Low
    }
}
