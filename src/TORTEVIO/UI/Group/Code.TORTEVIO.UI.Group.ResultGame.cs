using UnityEngine;
using UnityEngine.UI;
using VV.B;
using VV.Base;

namespace TORTEVIO.UI.Group
{
	namespace ResultGame
    {
    }
}
