/*
 * An empty subclass of SIPenguinObjControl; all behaviour comes from its base.
 */
using UnityEngine;

namespace TORTEVIO.UI.Controls
{
    public class PenguinObjControl_AutoGen : SIPenguinObjControl
    {
    }
}
