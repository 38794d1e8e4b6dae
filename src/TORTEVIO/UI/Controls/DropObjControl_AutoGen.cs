/*
 * An empty subclass of SIDropObjControl; all behaviour comes from its base.
 */
using UnityEngine;

namespace TORTEVIO.UI.Controls
{
    public class DropObjControl_AutoGen : SIDropObjControl
    {
    }
}
