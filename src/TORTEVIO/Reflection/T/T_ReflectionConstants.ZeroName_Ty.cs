using TORTEVIO;
using UnityEngine.UI;
using TORTEVIO.Scene.K;

namespace TORTEVIO.Reflection.T
{
    public interface ZeroName
    {
        string ZeroName();
    }
} // end of TORTEVIO namespace
