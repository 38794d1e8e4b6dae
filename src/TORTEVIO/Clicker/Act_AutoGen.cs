#region auto generate : generate act
namespace TORTEVIO.Clicker
{
    public abstract class Act_AutoGen
    {
    }
}
#endregion // auto generate : generate act
