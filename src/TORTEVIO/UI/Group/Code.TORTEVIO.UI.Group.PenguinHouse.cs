using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace PenguinHouse
    {
    }
}
