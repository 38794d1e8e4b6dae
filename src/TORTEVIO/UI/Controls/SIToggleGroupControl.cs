/*
 * Wraps a Unity ToggleGroup on the same GameObject, caching it on first use. It exposes the
 * group's allowSwitchOff flag, which decides whether every toggle in the group may be off at once.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;

    [U.RequireComponent(typeof(U.UI.ToggleGroup))]
    public class SIToggleGroupControl : SIPanelControl
    {
        private U.UI.ToggleGroup _toggleGroup;

        public U.UI.ToggleGroup ToggleGroup
        {
            get
            {
                // RequireComponent keeps a ToggleGroup on the object, so this lookup finds it on
                // first use.
                if (_toggleGroup == null) _toggleGroup = GetComponent<U.UI.ToggleGroup>();
                return _toggleGroup;
            }
        }

        public bool GetAllowSwitchOff() { return ToggleGroup.allowSwitchOff; }
        public void SetAllowSwitchOff(bool b) { ToggleGroup.allowSwitchOff = b; }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.ToggleGroup;
        }
    }
}
