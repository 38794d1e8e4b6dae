/*
 * Empty abstract base class that SIAct derives from.
 */
namespace TORTEVIO.UI
{
    public abstract class SIAct_AutoGen
    {
    }
}
