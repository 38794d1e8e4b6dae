using UnityEngine;

namespace TORTEVIO.App {
    /// <summary>
    /// Has no members. Inside TORTEVIO.App, an unqualified Enum names this class, not System.Enum.
    /// </summary>
    public class Enum {
			
	}
}
